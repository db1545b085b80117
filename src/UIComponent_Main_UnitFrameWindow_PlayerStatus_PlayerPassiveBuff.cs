/*
 * Shows one passive buff icon. CheckAndChangeBuffID reloads the icon from the buff table only when
 * the requested ID differs from ShowBuffID. CreateComponent instantiates the shared prefab under a
 * parent.
 */
using common.gamedb;
using Singleton.Data;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_PlayerPassiveBuff")]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff : MonoBehaviour
{
    protected Image BuffIcon;

    protected int ShowBuffID;


    void Awake()
    {
        // The icon Image comes from the child @Icon, which the prefab must have.
        BuffIcon = transform.FindChild("@Icon").GetComponent<Image>();
    }

    public void CheckAndChangeBuffID(int BuffID)
    {
        // An equal ID skips the database lookup and the sprite load.
        if (ShowBuffID != BuffID)
        {
            SetUpData(BuffID);
        }
    }

    void SetUpData(int BuffID)
    {
        GDS_ClientDefine.GDS_PlayerBuff buffData = common.util.singleton<common.GameDB>.instance.FindPlayerBuff(BuffID);

        // An unknown BuffID leaves the previously shown icon in place.
        if (buffData != null)
        {
            BuffIcon.sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, buffData.BuffIcon);
        }
    }




    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff CreateComponent(Transform trParent)
    {
        GameObject AssetObj = UIUtility.CreateComponent_Ingame(GetPrefabName());
        GameObject NewObj = Object.Instantiate(AssetObj);
        NewObj.transform.SetParent(trParent, false);

        return NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerPassiveBuff>();
    }

    private static string GetPrefabName()
    {
        return "UIComponent_Main_UnitFrameWindow_PlayerStatus_Common_PlayerPassiveBuff";
    }
}
