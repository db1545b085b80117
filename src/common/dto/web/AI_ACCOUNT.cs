/*
 * Slim account record of UID, grade and battle point; this UID carries no redis_hash_field_key
 * tag.
 */
using System;
using common.dto;
using System.Net.NetworkInformation;

namespace common.dto.web
{
    public class AI_ACCOUNT
    {
        public Int64 ACCOUNT_UID { get; set; }
        public GDE_UserGrade USER_GRADE_ID { get; set; }
        public Int32 BATTLE_POINT { get; set; }
    }
}
