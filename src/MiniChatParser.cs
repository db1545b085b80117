/*
 * Converts chat records into colored rich-text lines for the mini chat window. Parse dispatches on
 * the chat type. System text is simply wrapped in a color tag. The card and item types look up a
 * database record by _param1, color the nickname and the record's name, and pass both into a
 * localized template. A failed lookup yields an empty string, which Parse treats as failure and,
 * in debug builds, logs with the arguments. The class holds no state, so its methods can be called
 * in any order.
 */
using common.net.msg.game;
using UnityEngine;

/// <summary>
/// Turns server chat records into rich text strings with color tags, for the mini chat window.
/// </summary>
public static class MiniChatParser
{
    //--------------------------------------------------------------
    public static bool IsMiniChatDataType(chat_data_type.id _data_type)
    {
        // These four ids are exactly the cases Parse handles, so a new type has to be added in
        // both switches.
        switch (_data_type)
        {
            case chat_data_type.id.max_grade_card:
            case chat_data_type.id.make_black_card:
            case chat_data_type.id.max_grade_item:
            case chat_data_type.id.system:
                return true;
        }

        return false;
    }

    //--------------------------------------------------------------
    public static string Parse(chat_data_type.id _type, string _nick_name, string _msg, int _param1)
    {
        // On an unknown type msg stays empty, so in debug builds the check below logs a second
        // error after the default case's log.
        string msg = string.Empty;

        switch ( _type )
        {
            // The system case never returns empty, even for an empty _msg, because the color tags
            // are always added.
            case chat_data_type.id.system            : msg = MakeColorTag( DefChatColor.COLOR_SYSTEM, _msg ); break;
            // _param1 holds a star card id for the two card types and an item id for
            // max_grade_item. The system case ignores _param1 and _nick_name.
            case chat_data_type.id.max_grade_card   : msg = MakeMsg_MaxGradeCard( _nick_name, _param1 ); break;
            case chat_data_type.id.make_black_card  : msg = MakeMsg_MakeBlackCard( _nick_name, _param1 ); break;
            case chat_data_type.id.max_grade_item      : msg = MakeMsg_MaxGradeItem( _nick_name, _param1 ); break;

            default : 
                Debug.LogErrorFormat("Failed ChatDataParser::Parse() not defined chat data type. used type='{0}'", _type);
                break;
        }

        // Argument details are logged only in debug builds. Release builds get only the
        // unknown-type error, or nothing at all when a lookup fails.
        if (string.IsNullOrEmpty(msg) && Debug.isDebugBuild)
        {
            // Because of params, the four values arrive as a non-null array. For example, (system,
            // "Bob", "hi", 0) renders as "system Bob hi 0 ".
            string argsStr = DebugArgsString( _type, _nick_name, _msg, _param1 );
            Debug.LogErrorFormat("Failed ChatDataParser::Parse() invalid chat data arguments. used type='{0}' args='{1}'", _type, argsStr );
        }

        return msg;
    }

    //-------------------------------------------------------------- 
    private static string MakeMsg_MaxGradeCard( string _nick_name, int _param1 )
    {
        // A null result means the id was zero or less or not found, and GetStarCardScript has
        // already logged it.
        GDS_ClientDefine.GDS_StarCard starCardScript = GetStarCardScript( _param1 );
        if ( null != starCardScript )
        {
            // 0 star card , 1 black card
            string szCardName = UIUtility.GetStarCard_Name_LK( starCardScript.Name );

            string nickName = MakeColorTag( DefChatColor.COLOR_USER, _nick_name );
            string cardName = MakeColorTag( DefChatColor.COLOR_STAR_CARD, szCardName );

            // Card types other than these two fall through to the log below and return an empty
            // string.
            switch ( starCardScript.CardType )
            {
                case GDE_StarCardType.GDE_SCT_BlackCard : 
                    // Each template takes the colored nickname as its first argument and the
                    // colored card name as its second.
                    return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_ATTACHMENT_BLACKCARD_MAX", nickName, cardName); 
                
                case GDE_StarCardType.GDE_SCT_StarCard  : 
                    return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_ATTACHMENT_STARCARD_MAX", nickName, cardName); 
            }

            Debug.LogErrorFormat( "Not definition card type. used type='{0}'", starCardScript.CardType );
        }

        return string.Empty;
    }

    //-------------------------------------------------------------- 
    private static string MakeMsg_MakeBlackCard( string _nick_name, int _param1 )
    {
        GDS_ClientDefine.GDS_StarCard starCardScript = GetStarCardScript( _param1 );
        if ( null != starCardScript )
        {
            string szCardName = UIUtility.GetStarCard_Name_LK( starCardScript.Name );
            
            string nickName = MakeColorTag( DefChatColor.COLOR_USER, _nick_name );
            string cardName = MakeColorTag( DefChatColor.COLOR_STAR_CARD, szCardName );

            // Unlike MakeMsg_MaxGradeCard, this method does not check the card type, so any found
            // card uses the black card template.
            return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_ATTACHMENT_BLACKCARD", nickName, cardName);
        }

        return string.Empty;
    }
    //-------------------------------------------------------------- 
    private static string MakeMsg_MaxGradeItem( string _nick_name, int _param1 )
    {
        // The item is looked up with FindCharacterItem by id only, with no grade.
        GDS_ClientDefine.GDS_CharacterItem characterItemScript = GetItemScript( _param1 );
        if ( null != characterItemScript )
        {
            string szItemName = UIUtility.GetCharacterItem_Name( characterItemScript.InName );
            
            string nickName = MakeColorTag( DefChatColor.COLOR_USER, _nick_name );
            // The item name is colored with COLOR_ITEM even though the local variable is named
            // cardName.
            string cardName = MakeColorTag( DefChatColor.COLOR_ITEM, szItemName );

            return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_ATTACHMENT_ITEM_MAX", nickName, cardName);
        }

        return string.Empty;
    }

	//--------------------------------------------------------------
    public static string MakeNoticeMsg( string _msg )
    {
        // MakeNoticeMsg and MakeSystemMsg give identical output. Both use the system color.
        return MakeColorTag( DefChatColor.COLOR_SYSTEM, _msg );
    }

    //--------------------------------------------------------------
    public static string MakeSystemMsg( string _msg )
    {
        return MakeColorTag( DefChatColor.COLOR_SYSTEM, _msg );
    }

    //--------------------------------------------------------------
    public static string MakeChannelInMsg( int _in_channel_id )
    {
        // The channel id is passed to the template as a decimal string, so 3 becomes "3".
        string channelMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_CHANNEL_IN", _in_channel_id.ToString() );
        return MakeColorTag( DefChatColor.COLOR_SYSTEM, channelMsg );
    }

    //--------------------------------------------------------------
    private static string MakeColorTag( string _color, string _text )
    {
        // For example, MakeColorTag("FDD32DFF", "Hi") gives "<color=#FDD32DFF>Hi</color>". The
        // text is not escaped, so tags inside it are rendered too.
        return string.Format("<color=#{0}>{1}</color>", _color, _text);
    }

    //--------------------------------------------------------------
    private static GDS_ClientDefine.GDS_StarCard GetStarCardScript( int _card_id )
    {
        // Ids of zero or less are rejected before the database lookup, with a separate log line.
        if ( ( _card_id > 0 ) )
        {
            // Only positive ids reach the database lookup.
            GDS_ClientDefine.GDS_StarCard starCardScript = common.util.singleton<common.GameDB>.instance.FindStarCard( _card_id );
            if ( null != starCardScript )
            {
                return starCardScript;
            }

            Debug.LogErrorFormat( "Not found star card script. used='{0}'", _card_id );
        }
        else
        {
            Debug.LogErrorFormat( "Invalid card id. used='{0}'", _card_id );
        }
        return null;
    }

    //--------------------------------------------------------------
    private static GDS_ClientDefine.GDS_CharacterItem GetItemScript( int _item_id)
    {
        // The rules match GetStarCardScript: zero or less is rejected before the lookup, and a
        // miss is logged separately.
        if ( ( _item_id > 0 ) )
        {
            GDS_ClientDefine.GDS_CharacterItem itemScript = common.util.singleton<common.GameDB>.instance.FindCharacterItem( _item_id );
            if ( null != itemScript )
            {
                return itemScript;
            }

            Debug.LogErrorFormat( "Not found item script. used='{0}'", _item_id );
        }
        else
        {
            Debug.LogErrorFormat( "Invalid item id. used='{0}'", _item_id );
        }
        return null;
    }

    //--------------------------------------------------------------
    private static string DebugArgsString( params object[] _args )
    {
        string retStr = string.Empty;
        // The null branch is reached only when a caller passes a null array explicitly. Parse
        // always passes four values.
        if ( null != _args )
        {
            int count = _args.Length;
            for ( int i = 0; i < count; ++i )
            {
                // Every argument is followed by a space, so the result ends with a trailing space.
                retStr += string.Format( "{0} ", _args[i] );
            }
        }
        else
        {
            retStr = "null";
        }
        return retStr;
    }
}
