using System;

namespace common.dto
{
    /// <summary>
    /// Redis 해시 필드키
    /// 필드키에 대한 라벨로 사용
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class redis_hash_field_keyAttribute : Attribute
    {
        // 생성자
        public redis_hash_field_keyAttribute()
        { }
    }
}
