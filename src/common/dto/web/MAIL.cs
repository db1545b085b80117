using System;
using common.data.sql;

namespace common.dto.web
{
    /// <summary>
    /// One mailbox entry, stored as a redis hash field under MAIL_UID. How the two attachment
    /// values are read depends on ATTACH_TYPE.
    /// </summary>
    public class MAIL
    {
        /// <summary>
        /// 메일의 고유 번호.
        /// </summary>
        [redis_hash_field_key]
        public Int64 MAIL_UID { get; set; }

        /// <summary>
        /// 받는사람의 계정 고유 번호.
        /// </summary>
        public Int64 ACCOUNT_UID { get; set; }

        /// <summary>
        /// 보낸 사람의 닉네임
        /// </summary>
        public String FROM_NICKNAME { get; set; }

        /// <summary>
        /// 제목.
        /// </summary>
        public string SUBJECT { get; set; }

        /// <summary>
        /// 내용.
        /// </summary>
        public string CONTENT { get; set; }

        /// <summary>
        /// 첨부된 독특한 종류
        /// </summary>
        public byte ATTACH_TYPE { get; set; }

        /// <summary>
        /// 첨부파일 종류에 맞는 식별번호.
        /// </summary>
        public Int64 ATTACH_VALUE_1 { get; set; }

        /// <summary>
        /// 첨부파일 종류에 맞는 값.
        /// </summary>
        public Int64 ATTACH_VALUE_2 { get; set; }

        /// <summary>
        /// 유효기간
        /// </summary>
        public int EXPIRE_TIME { get; set; }

        /// <summary>
        /// 생성시간.
        /// </summary>
        public DateTime CREATE_DATE { get; set; }
    }
}
