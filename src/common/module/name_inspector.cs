/*
 * Validates player names and club names and returns a web result code for the first rule broken.
 * Checks run in a fixed order. First come null or empty, length (2 to 8 for players, 2 to 12 for
 * clubs) and missing filters. Then come spaces and characters other than ASCII letters, digits and
 * complete Hangul syllables. Last come the injected curse and name filters. Both filters arrive
 * through the constructor.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using common;


namespace common.module
{
    public class name_inspector
    {
        /// <summary>
        /// With zero allowed, any space at all fails check_spaces_in_the_string; the leading and
        /// trailing checks only decide which branch rejects it.
        /// </summary>
        static readonly Int32 allow_to_spaces = 0;
	    icurse_filter m_curse_filter = null;
        iname_filter m_name_filter = null;

        public name_inspector(icurse_filter di_curse_filter, iname_filter di_name_filter)
	    {
		    m_curse_filter = di_curse_filter;
            m_name_filter = di_name_filter;
	    }

        /// <summary>
        /// Returns false when any character falls outside the allowed set; an empty string passes
        /// because nothing matches. In .NET, \d matches any Unicode decimal digit, not only 0–9.
        /// 가-힣 covers complete Hangul syllables only, so lone jamo are rejected. A new Regex is
        /// built on every call.
        /// </summary>
        public bool check_special_str(string val)
        {
            string pattern = @"[^a-zA-Z\d가-힣]";        // 숫자/영어(대소문자)/한글을 제외한 모든 문자 (ex. '!' )
            Regex rgx = new Regex(pattern);
            if (rgx.IsMatch(val)) return false;

            return true;
        }

        /// <summary>
        /// Only the ASCII space is counted here; tabs and other whitespace are left to
        /// check_special_str, which rejects them. An empty string returns false, because
        /// LastIndexOf gives −1, which equals Length − 1.
        /// </summary>
        public bool check_spaces_in_the_string(string val)
        {
            if (val.IndexOf(" ") == 0) return false;
            else if (val.LastIndexOf(" ") == val.Length - 1) return false;
            else if (val.Where(f => f == ' ').Count() > allow_to_spaces) return false;
            return true;
	    }

        /// <summary>
        /// Length counts UTF-16 code units, and each Hangul syllable is one unit, so eight
        /// syllables are allowed. The filter null test comes before the three filter calls, which
        /// have no null guard of their own. The last check has the opposite sense: a true result
        /// from check_sm_contents rejects the name.
        /// </summary>
        public common.net.msg.web.result check(string val)
        {
            if (val == null || val.Length == 0) return common.net.msg.web.result.invalid_nickname;
            else if (val.Length > 8) return common.net.msg.web.result.nick_is_too_long;
            else if (val.Length < 2) return common.net.msg.web.result.nick_is_too_short;
            else if (m_curse_filter == null || m_name_filter == null) return common.net.msg.web.result.invalid_nickname;
            else if (!check_spaces_in_the_string(val)) return common.net.msg.web.result.nick_space;
            else if (!check_special_str(val)) return common.net.msg.web.result.nick_special;  // 예 - 한글 모음/불필요한 영문/숫자

            // CHECK PROFANITY.
            else if (!check_abuse(val)) return common.net.msg.web.result.nick_disallowed;
            else if (!check_game_contents(val)) return common.net.msg.web.result.nick_disallowed;
            else if (check_sm_contents(val)) return common.net.msg.web.result.nick_special;

            return common.net.msg.web.result.success;
        }

        /// <summary>
        /// Same sequence and result codes as check, except the upper length limit is 12; the result
        /// names still refer to nicknames.
        /// </summary>
        public common.net.msg.web.result club_check(string val)
        {
            if (val == null || val.Length == 0) return common.net.msg.web.result.invalid_nickname;
            else if (val.Length > 12) return common.net.msg.web.result.nick_is_too_long;
            else if (val.Length < 2) return common.net.msg.web.result.nick_is_too_short;
            else if (m_curse_filter == null || m_name_filter == null) return common.net.msg.web.result.invalid_nickname;
            else if (!check_spaces_in_the_string(val)) return common.net.msg.web.result.nick_space;
            else if (!check_special_str(val)) return common.net.msg.web.result.nick_special;  // 예 - 한글 모음/불필요한 영문/숫자

            // CHECK PROFANITY.
            else if (!check_abuse(val)) return common.net.msg.web.result.nick_disallowed;
            else if (!check_game_contents(val)) return common.net.msg.web.result.nick_disallowed;
            else if (check_sm_contents(val)) return common.net.msg.web.result.nick_special;

            return common.net.msg.web.result.success;
        }

        /// <summary>
        /// Precondition: the curse filter given to the constructor is non-null; only check and
        /// club_check test that before calling here.
        /// </summary>
        public bool check_abuse(string val)
        {
            return m_curse_filter.is_valid(val);
        }

        /// <summary>
        /// Same precondition for the name filter; true means the name filter accepts the name.
        /// </summary>
        public bool check_game_contents(string val)
        {
            return m_name_filter.is_valid(val);
        }
        /// <summary>
        /// The caller decides the meaning of the result; check and club_check treat true as a
        /// rejection with nick_special.
        /// </summary>
        public bool check_sm_contents(string val)
        {
            return m_name_filter.is_allowd_sm_char(val);
        }
    }
}
