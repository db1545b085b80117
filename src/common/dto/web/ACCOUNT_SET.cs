/*
 * Groups the character, dice and star card lists that account_set_get_list fills in for an account
 * set.
 */
using System.Collections.Generic;

namespace common.dto.web
{
    public class ACCOUNT_SET
    {
        public List<ACCOUNT_SET_CHARACTER> CHARACTER_LIST { set; get; }
        public List<ACCOUNT_SET_DICE> DICE_LIST { set; get; }
        public List<ACCOUNT_SET_STARCARD> STARCARD_LIST { set; get; }
    }
}
