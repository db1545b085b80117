/*
 * Chat messages are built from pooled ChatData objects. Each holds a chat type and an ordered list
 * of display elements (user name and text). Make takes an instance from the pool and sets its
 * type. Elements must then be added through AddElement_User or AddElement_String, which colour
 * each element by that type. Release frees the elements and returns the object to the pool. Clone
 * makes a pooled copy with cloned elements.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using common.combat;
using common.card;
using common.net.msg.game;
using common.random;

public class ChatDataPool
{
    /// <summary>
    /// One static pool shared by every ChatData; Unload ignores null so callers need not check.
    /// </summary>
    private static readonly SelfPoolClass<ChatData> _poolChatData = new SelfPoolClass<ChatData>();

    //==============================================
    public static ChatData Load()
    {
        return _poolChatData.Load();
    }

    //==============================================
    public static void Unload(ChatData _instance) 
    {
        if (null != _instance) {
            _poolChatData.Unload(_instance);
        }
    }
}
public class ChatData
{
	//
	// member field
	//
	
	public Text chatText;
	
	public float TotalHeight;
    /// <summary>
    /// Display pieces in order, e.g. user name then message text; each element is released by
    /// ClearElement.
    /// </summary>
    public List<ChatElement> elementList = new List<ChatElement>();
	
	//==============================================
	// constructor destructor
	//============================================== 
	
	public ChatData()
	{	
	}
	
	//==============================================
	// member => Properties
	//============================================== 

	public chat_data_type.id chatType { get; private set; }

	//==============================================
	// member => operations
	//============================================== 
	
    public static ChatData Make(common.net.msg.game.chat_data_type.id _chat_type)
    {
        // The pool can yield null, and Make then returns null without setting a type, so callers
        // check the result.
        ChatData instance = ChatDataPool.Load();
        if (null != instance) {
            instance.Init(_chat_type);
        }
        return instance;
    }

    private void Init(common.net.msg.game.chat_data_type.id _type)
    {
        chatType = _type;
    }

    public void Release()
    {
        // Elements are released before the object goes back to the pool, so a reused instance
        // starts with an empty list.
        ClearElement();
        ChatDataPool.Unload(this);
        // Runs after the object is back in the pool and leaves it typed as none until the next
        // Make.
        chatType = common.net.msg.game.chat_data_type.id.none;
    }

    public void AddElement_User(long _serial_id, string _nick_name)
    {
		// The name element comes first, so it shows before the message text added afterwards.
		ChatElement_User element = ChatElement_User.MakeElement(_serial_id, _nick_name, true);
        PushElement(element);
    }

    public void AddElement_String(string _msg)
    {
        ChatElement_String element = ChatElement_String.MakeElement(_msg);
        PushElement(element);
    }
    
    public void ClearElement()
    {
        if(null != elementList) {
            // Calls Release on each element before clearing, which hands the elements back to
            // their own owners.
            for(int i = 0, icount = elementList.Count; i < icount; ++i) {
                elementList[i].Release();
            }
            elementList.Clear();
        }
    }
    
    //==============================================
    public ChatData Clone()
    {
        // The copy's elements are added directly rather than through PushElement, so ApplyColor is
        // not run again on them.
        ChatData instance = ChatDataPool.Load();
        if (null != instance) {
            instance.chatType = chatType;
            for(int i = 0, icount = elementList.Count; i < icount; ++i) {
                ChatElement element = elementList[i].Clone();
                instance.elementList.Add(element);
            }
        }
        return instance;
    }

    //==============================================
    private void PushElement(ChatElement _element)
    {
        // Colour is chosen when the element is pushed, so chatType must already be set, as Make
        // ensures.
        if (null != _element) {
            ApplyColor(_element);
            elementList.Add(_element);
        } else if(Debug.isDebugBuild) {
            Debug.LogError("invalid chatElement");
        }
    }
    
    private void ApplyColor(ChatElement _element)
    {
        // Club chat colours a user element with the guild user colour and anything else with the
        // guild colour. System and notice messages use their fixed colours. Every other type keeps
        // the element's own default colour.
        switch(chatType) {
            case chat_data_type.id.club_chat:
                Color applyColor = Color.clear;
                switch(_element.elementType) {
                    case ChatElementType.User:
                        applyColor = DefChatColor.DEF_COLOR_GUILD_USER;
                        break;
                    default:
                        applyColor = DefChatColor.DEF_COLOR_GUILD;
                        break;
                }
                _element.SetColor(applyColor);
                break;
            
            case chat_data_type.id.system:
                _element.SetColor(DefChatColor.DEF_COLOR_SYSTEM);
                break;
            
            case chat_data_type.id.notice:
                _element.SetColor(DefChatColor.DEF_COLOR_NOTICE);
                break;
            
            default:
                _element.SetColor(_element.GetDefaultColor());
                break;
        }
    }
}
