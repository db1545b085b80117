/*
 * Shows one seat's player buff panel. CreateComponent builds the prefab named from the seat tag
 * and parents it. Awake caches the Root, icon and text children by path and hides Root.
 * CheckAndUpdatePlayerBuff then shows or hides Root based on the buff ID, and when it shows Root
 * it fills the icon and description from the game DB entry for that ID. Awake must run before any
 * update call, because the update only works through the cached references.
 */
using common.gamedb;
using Singleton.Data;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerBuff : MonoBehaviour
{
    protected Transform Root;
    protected Image BuffIcon;
    protected Text BuffDesc;


    void Awake()
    {
        // These child paths must exist in every seat's prefab; if one is missing, FindChild
        // returns null and the GetComponent call on it throws.
        Root = transform.FindChild("Root");
        BuffIcon = transform.FindChild("Root/@Icon").GetComponent<Image>();
        BuffDesc = transform.FindChild("Root/#Text").GetComponent<Text>();

        Root.gameObject.SetActive(false);
    }

    public void CheckAndUpdatePlayerBuff(int buffID, GDE_StarCardGrade starcardGrade)
    {
        if (buffID > 0)
        {
            Root.gameObject.SetActive(true);
            SetupComponent(buffID, starcardGrade);
        }
        else
        {
            // A buffID of zero or below hides the whole panel and leaves the old sprite and text
            // as they were.
            Root.gameObject.SetActive(false);
        }
    }

    void SetupComponent(int buffID, GDE_StarCardGrade starcardGrade)
    {
        GDS_ClientDefine.GDS_PlayerBuff buffData = common.util.singleton<common.GameDB>.instance.FindPlayerBuff(buffID);

        // If the lookup fails, Root is still shown with the previous icon and text.
        if (buffData != null)
        {
            Sprite sprIcon = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, buffData.BuffIcon);
            // The description is built from the buff's name together with the star card grade
            // passed in by the caller.
            string buffString = UIUtility.GetPlayerBuff_Desc(buffData.Name, starcardGrade);

            BuffIcon.sprite = sprIcon;
            BuffDesc.text = buffString;
        }
    }



    /// <summary>
    /// The prefab name carries the seat tag, so every seat needs its own prefab ending in
    /// "_PlayerBuff".
    /// </summary>
    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerBuff CreateComponent(Transform trParent, GameDefine.BoardPosition boardPos)
    {
        string PrefabName = GetPrefabName(boardPos);

        GameObject AssetObj = UIUtility.CreateComponent_Ingame(PrefabName);
        GameObject NewObj = Object.Instantiate(AssetObj);
        NewObj.transform.SetParent(trParent, false);

        return NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerBuff>();
    }

    private static string GetPrefabName(GameDefine.BoardPosition boardPos)
    {
        return "UIComponent_Main_UnitFrameWindow_PlayerStatus_" + GameDefine.GetBoardPosTag(boardPos) + "_PlayerBuff";
    }
}
