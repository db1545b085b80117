/*
 * Turns an owned dice into option values. It looks up the dice's game-data entry by DICE_ID and
 * fills a new option dictionary from that entry and the dice's level.
 */
using System.Collections.Generic;
using common.dto.game;

namespace common.dto.web
{
    public static class DICE_extensions
    {
        public static Dictionary<GDE_Option, int> build_up_option(this DICE dice)
        {
            // GDS_ClientDefine.GDS_Dice 를 가지고 오고
            GDS_ClientDefine.GDS_Dice gds_dice = common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);

            // Returns null, not an empty dictionary, when no entry is found.
            if (gds_dice != null)
            {
                Dictionary<GDE_Option, int> result = new Dictionary<GDE_Option, int>();
                result.SetFromTourDice(gds_dice, dice.LEV);
                return result;
            }
            
            return null;
        }
    }
}
