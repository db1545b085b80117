/*
 * Builds a character's option table: it looks up the character in GameDB, then its ability by
 * AbilityID, and fills a new option dictionary through option_extension.SetFromCharacter using the
 * account level.
 */
using System.Collections.Generic;
using common.dto.game;
using GDS_ClientDefine;

namespace common.dto.web
{
    public static class CHARACTER_extensions
    {
        public static Dictionary<GDE_Option, int> build_up_option(this CHARACTER character, byte account_lev)
        {
            var found_character = util.singleton<GameDB>.instance.FindCharacter(character.CHARACTER_ID);
            if (found_character == null)
            {
                log.error("cannot find GDS character | character_uid[{0}] character_id[{1}]", character.CHARACTER_UID,
                    character.CHARACTER_ID);
                return null;
            }
            
            // A missing ability returns null without logging, unlike a missing character.
            var found_character_ability = util.singleton<GameDB>.instance.FindCharacterAbility(found_character.AbilityID);

            if (found_character_ability != null)
            {
                var character_ability = new Dictionary<GDE_Option, int>();

                option_extension.SetFromCharacter(character_ability, found_character_ability, account_lev);

                return character_ability;
            }

            return null;
        }
    }
}
