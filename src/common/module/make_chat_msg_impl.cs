/*
 * Builds the text of a server-wide chat announcement. The chat kind selects a format template, the
 * game data lookup supplies the name of the star card or item, and string.Format fills the
 * nickname and that data into the template.
 */
using common.module;
using common.net.msg.game;
using common.util;

namespace common.module
{
    public class make_chat_msg_impl : common.module.imake_chat_msg
    {
        public string make_all_send_msg(chat_data_type.id chat_data_type, string nickname, int object_id)
        {
            // The cast works because chat_msg_format uses the same numbers as chat_data_type for
            // 100 to 102. For a kind with no matching format value, such as normal_chat (0),
            // GetDescription returns "0" and that string becomes the whole result.
            string chat_format = common.module.enum_helper.GetDescription((chat_msg_format.id)chat_data_type);

            string starcard_name = "";
            string black_card_String = "";

            // start_all_msg shares the value 100 with max_grade_card, so this test also covers
            // max_grade_card.
            if (common.net.msg.game.chat_data_type.id.make_black_card == chat_data_type || common.net.msg.game.chat_data_type.id.start_all_msg == chat_data_type)
            {
                //! 스타 카드에 대한 정보 얻어옴.
                var card = singleton<GameDB>.instance.FindStarCard(object_id);
                if (card == null)
                {
                    common.log.error("cannot find starcard mdb | all send message | nickname : [{0}], char_data_type : [{1}], object_id : [{2}]",
                        nickname, chat_data_type, object_id);
                    return "";
                }

                starcard_name = card.Name;
                // One of two labels is chosen: the first for an ordinary star card, the second for
                // any other card type. The label fills {2} of the template.
                black_card_String = (card.CardType == GDE_StarCardType.GDE_SCT_StarCard) ? "일반" : "블랙";
            }
            else if (common.net.msg.game.chat_data_type.id.max_grade_item == chat_data_type)
            {
                //! 캐릭터 아이템에 대한 정보 얻어옴.
                var charItem = singleton<GameDB>.instance.FindCharacterItem(object_id);
                if (charItem == null)
                {
                    common.log.error("cannot find character item mdb | all send message | nickname : [{0}], char_data_type : [{1}], object_id : [{2}]",
                        nickname, chat_data_type, object_id);
                    // A failed lookup is logged and gives an empty message rather than a partly
                    // filled template.
                    return "";
                }

                starcard_name = charItem.InName;
            }

            // The arguments fill {0} with the nickname, {1} with the card or item name and {2}
            // with the label. Kinds other than the card or item ones leave both of the last two
            // empty.
            return string.Format(chat_format, nickname, starcard_name, black_card_String);
        }

    }
}
