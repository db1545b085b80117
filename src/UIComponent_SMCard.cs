/*
 * Fills a card view from game database entries for one card ID and reports that ID back when the
 * card is selected. SetSMCard stores the ID and callback, then looks up the card and its skill and
 * writes localized texts and sprites to named linked components. CreateComponenet builds an
 * inactive instance from a prefab.
 */
using UnityEngine;
using UnityEngine.UI;

using common.dto.game;
using common.util;
using common.def;

public class UIComponent_SMCard : UILinker
{
    protected int SMCardID;
    protected GamePlayer Player;
    protected CallbackInt OnCardSelected;

	// Use this for initialization
	void Awake ()
    {
        // Links the named child components that the Helper_Linker calls below rely on.
        LinkAllComponent();
	}

    public void SetSMCard(int smcardID, CallbackInt OnCardSelected)
    {
        this.SMCardID = smcardID;
        this.OnCardSelected = OnCardSelected;

        SetupComponent();
    }

    private void SetupComponent()
    {
        GDS_ClientDefine.GDS_SMCard cardData = singleton<common.GameDB>.instance.FindSMCard(SMCardID);
        // A missing card or skill returns early and leaves whatever the view showed before.
        if (cardData == null)
            return;

        GDS_ClientDefine.GDS_SMCardSkill skillData = singleton<common.GameDB>.instance.FindSMCardSkill(cardData.SkillID);
        if (skillData == null)
            return;

        // Both the name and the description keys come from the skill's name, not the card's.
        string cardName = UIUtility.GetSMCard_Name_LK(skillData.Name);
        string cardDesc = UIUtility.GetSMCard_Desc_LK(skillData.Name);
        string cardTrigger = UIUtility.GetSMCard_Trigger_LK(cardData.UseType);
        string sprFrameName = UIUtility.GetSMCard_Frame_SP(cardData.CardType);

        Helper_Linker.SetText(this, "Name", cardName);
        Helper_Linker.SetText(this, "Desc", cardDesc);
        Helper_Linker.SetText(this, "Trigger", cardTrigger);

        Sprite sprFrame = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, sprFrameName);
        Sprite sprPicture = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_SMCARD, cardData.ImageName);
        Helper_Linker.SetSprite(this, "Frame", sprFrame);
        Helper_Linker.SetSprite(this, "Picture", sprPicture);
    }

    public void OnSelected()
    {
        if (this.OnCardSelected != null)
            this.OnCardSelected(SMCardID);
    }

    public static UIComponent_SMCard CreateComponenet(Transform parent)
    {
        // The copy is parented with worldPositionStays false, so its zeroed local position holds
        // under the parent. It is returned inactive, so the caller must activate it.
        GameObject prefab = UIUtility.CreateComponent_Ingame("UIComponent_SMCard");
        GameObject result = GameObject.Instantiate(prefab);
        result.transform.localScale = prefab.transform.localScale;
        result.transform.localPosition = Vector3.zero;
        result.transform.SetParent(parent, false);
        result.SetActive(false);

        return result.GetComponent<UIComponent_SMCard>();
    }
}
