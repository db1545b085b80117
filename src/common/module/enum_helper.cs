/*
 * Returns the text of the DescriptionAttribute on an enum value. If there is none, it falls back
 * to the value's name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace common.module
{
    public static class enum_helper
    {
        public static string GetDescription(Enum en)
        {
            Type type = en.GetType();
            // A value that matches no member, such as 0 for an enum with no 0 member, yields no
            // MemberInfo. The method then returns the number as text.
            MemberInfo[] memInfo = type.GetMember(en.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                //! description을 검색 
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            //! 찾지 못했으면 that. 
            return en.ToString();
        }
    }
} //namespace common.module
