/*
 * Shows a star card reward: its localized name, group, count, small picture and a fixed empty
 * frame. A touch opens the reward star card detail window through GameUI. That action is the same
 * for every card and does not depend on which card is shown. CreateComponent instantiates the
 * in-game prefab under a parent.
 */
using Singleton.Data;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_GameStep_ExtraReward_StarCard : UILinker
{
	public UIComponent_GameStep_ExtraReward_StarCard()
	{
	}

	private void Awake()
	{
		base.LinkAllComponent();
	}

	public void SetData(int starcardID, int count)
	{
		GDS_ClientDefine.GDS_StarCard gds_StarCard = common.util.singleton<common.GameDB>.instance.FindStarCard(starcardID);
		if (gds_StarCard == null)
		{
			return;
		}
		Helper_Linker.SetText(this, "StarCard_Name_Text", UIUtility.GetStarCard_Name_LK(gds_StarCard.Name));
		Helper_Linker.SetText(this, "StarCard_Team_Text", UIUtility.GetStarCard_Group(gds_StarCard.Group));
		// The count is prefixed with "x", so 3 shows as "x3".
		Helper_Linker.SetText(this, "Count", string.Format("x{0}", count));
		// The small picture's sprite name is the card's image name with "_S" appended.
		Sprite sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK_PIC, gds_StarCard.ImgName + "_S");
		// Every card uses the same "StarCardFrame_None" frame, whatever its grade or type.
		Sprite sprite2 = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK, "StarCardFrame_None");
		Helper_Linker.SetSprite(this, "Icon", sprite);
		Helper_Linker.SetSprite(this, "Grade", sprite2);
	}

	public void OnTouch()
	{
		AbstractGlobalInstance<GameUI>.Get().ShowRewardStarCardDetailWindow();
	}

	public static UIComponent_GameStep_ExtraReward_StarCard CreateComponent(Transform trParent)
	{
		string ingameComponentName = "UIComponent_GameStep_ExtraReward_StarCard";
		GameObject original = UIUtility.CreateComponent_Ingame(ingameComponentName);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
		gameObject.transform.SetParent(trParent, false);
		return gameObject.GetComponent<UIComponent_GameStep_ExtraReward_StarCard>();
	}
}
