/*
 * Text widget for string elements, with a separate path for comma-separated alarm messages.
 * Ordinary text is shown as it is, in the element colour. Alarm messages are parsed into an
 * account and a card, replaced by a localized sentence, and after one fixed-update wait get a
 * UITextTouch. Touches on the account name open that profile, and touches on the card name or
 * title open the card info. The parsed IDs and names are kept in fields so the touch handlers can
 * use them later.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(Text))]	// string은 Text 객체로만 사용해야 함
public sealed class ChatElementUI_String : ChatElementUI
{
	Text _textTarget;

	/// <summary>
	/// Set only when an alarm message parses and its card is found; otherwise they keep their
	/// earlier values.
	/// </summary>
	long	AccountID;
	int		StarCardID;
	string	AccountName;
	string	StarCardName;
	string	StarCardTitle;

	public override float GetOffset_Right()
	{
		return 0f;
	}

	protected override ChatElementType GetFixedElementType()
	{
		return ChatElementType.String;
	}

	protected override void OnAwake()
	{
		_textTarget = GetComponent<Text>();

		SetFont(_textTarget);
	}

	protected override void InitElement()
	{
		_textTarget = GetComponent<Text>();
		if(null == _textTarget)
			return;

		string msg = chatElement.GetString();
		if (IsRCardAlramMsg(msg))
		{
			// This branch leaves the Text colour untouched, and shows an empty string when no card
			// is found or the count is not positive.
			_textTarget.text = GetRCardAlramMsg(msg, ref AccountID, ref StarCardID, 
												ref AccountName, ref StarCardName, ref StarCardTitle);
			StartCoroutine(SetupTextTouch());
		}
		else
		{
			_textTarget.text = msg;
			_textTarget.color = chatElement.elementColor;
		}
		
		float width = _textTarget.preferredWidth;
		elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
		elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _textTarget.preferredHeight);

	}
	
	protected override void ClearElement()
	{
	}

	protected override void UpdateSize()
	{
		SetSizeFromTarget(_textTarget);
	}

	public override Text GetText()
	{
		return _textTarget;
	}



	/// <summary>
	/// Uses a substring check, so the keys may appear anywhere in the text; the exact type is
	/// decided later from the part before the first comma.
	/// </summary>
	private bool IsRCardAlramMsg(String msg)
	{
		if (msg.Contains("CHAT_GET_BLACKCARD_UPGRADE") 
			|| msg.Contains("CHAT_GET_BLACKCARD_BOX"))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Expected layouts are TYPE,id,name,count,cardId for upgrades and
	/// TYPE,id,name,itemId,itemName,cardId for boxes, where the last field is everything after the
	/// final comma. Example: for CHAT_GET_BLACKCARD_UPGRADE,77,Nick,2,1005 the count 2 selects the
	/// _GRADE key with Nick, 2 and the card's title and name. Missing commas make Substring throw,
	/// and non-numeric fields make Convert throw.
	/// </summary>
	private String GetRCardAlramMsg(String msg,  ref long accountID, ref int starcardID,
		ref String accountName, ref String starcardName, ref String starcardTitle )
	{
		int start = 0;
		int end = msg.IndexOf(",", start + 1);
		
		String rawMsg = String.Empty;
		// A type that matches neither key exactly leaves rawMsg empty.
		String type = msg.Substring(0, end);

		if (type.Equals("CHAT_GET_BLACKCARD_UPGRADE"))
		{
			String id			= GetArlamString(msg, ref start, ref end);
			String name			= GetArlamString(msg, ref start, ref end);
			String upgradeCount	= GetArlamString(msg, ref start, ref end);
			String rcardID		= msg.Substring(end + 1, msg.Length - (end + 1));
			
			GDS_ClientDefine.GDS_StarCard rCard 
				= common.util.singleton<common.GameDB>.instance.FindStarCard(System.Convert.ToInt32(rcardID));

			if (rCard != null)
			{
				String rCardName	= UIUtility.GetStarCard_Name_LK(rCard.Name);
				String rCardTitle	= UIUtility.GetStarCard_Title_LK(rCard.Title);

				if (System.Convert.ToInt32(upgradeCount) == 1)
				{
					rawMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_GET_BLACKCARD_UPGRADE", new string[] { name, rCardTitle, rCardName });
				}
				else if (System.Convert.ToInt32(upgradeCount) > 1)
				{
					rawMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_GET_BLACKCARD_UPGRADE_GRADE", new string[] { name, upgradeCount, rCardTitle, rCardName });
				}

				accountName		= name;
				starcardName	= rCardName;
				starcardTitle	= rCardTitle;

				accountID		= System.Convert.ToInt64(id);
				starcardID		= System.Convert.ToInt32(rcardID);
			}
		}
		else if (type.Equals("CHAT_GET_BLACKCARD_BOX"))
		{
			String id		= GetArlamString(msg, ref start, ref end);
			String name		= GetArlamString(msg, ref start, ref end);
			String itemId	= GetArlamString(msg, ref start, ref end);
			// itemname is read only to step past its field; the shown box name comes from
			// localizing itemId.
			String itemname = GetArlamString(msg, ref start, ref end);
			String rcardID	= msg.Substring(end + 1, msg.Length - (end + 1));

			GDS_ClientDefine.GDS_StarCard rCard
				= common.util.singleton<common.GameDB>.instance.FindStarCard(System.Convert.ToInt32(rcardID));

			if ( rCard != null )
			{
				String boxName		= Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(itemId, new string[0]);
				String rCardName	= UIUtility.GetStarCard_Name_LK(rCard.Name);
				String rCardTitle	= UIUtility.GetStarCard_Title_LK(rCard.Title);

				rawMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_GET_BLACKCARD_BOX", new string[] { name, boxName, rCardTitle, rCardName });

				accountName = name;
				starcardName	= rCardName;
				starcardTitle	= rCardTitle;

				accountID		= System.Convert.ToInt64(id);
				starcardID		= System.Convert.ToInt32(rcardID);
			}
		}

		return rawMsg;
	}

	/// <summary>
	/// Moves past the comma at endIdx and returns the text up to the next comma, leaving both
	/// indexes on that field's bounds for the next call.
	/// </summary>
	private String GetArlamString(String msg, ref int startIdx, ref int endIdx)
	{
		startIdx	= endIdx + 1;
		endIdx		= msg.IndexOf(",", startIdx);

		return msg.Substring(startIdx, endIdx-startIdx);
	}


	/// <summary>
	/// Handlers are keyed by the shown substrings, which works because the same localized names
	/// were inserted into the text.
	/// </summary>
	System.Collections.IEnumerator SetupTextTouch()
	{
		yield return new WaitForFixedUpdate();

		transform.gameObject.AddComponent<UITextTouch>();

		UITextTouch _textTouch = transform.gameObject.GetComponent<UITextTouch>();
		_textTouch.AddTextTouchEvent(AccountName, OnTouchEvent_Account);
		_textTouch.AddTextTouchEvent(StarCardName, OnTouchEvent_StarCard);
		_textTouch.AddTextTouchEvent(StarCardTitle, OnTouchEvent_StarCard);
	}
	
	/// <summary>
	/// Touching the local player's own name does nothing.
	/// </summary>
	private void OnTouchEvent_Account()
	{
		if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountSerialID() != this.AccountID )
		{
			UI_PopupWindow_Profile.RequestUserInfo(AccountID, RenneRa.Window.WindowID.POPUP_WINDOW_CHATTING);
		}
	}
	
	/// <summary>
	/// Only cards of type GDE_SCT_BlackCard open the collection card view.
	/// </summary>
	private void OnTouchEvent_StarCard()
	{
		GDS_ClientDefine.GDS_StarCard starcard = common.util.singleton<common.GameDB>.instance.FindStarCard(StarCardID);
		if (starcard != null)
		{
			if (starcard.CardType == GDE_StarCardType.GDE_SCT_BlackCard )
			{
				// 여행의 동반자 인 경우
				AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowCollectionCardInfo(StarCardID);
			}
		}
	}
}
