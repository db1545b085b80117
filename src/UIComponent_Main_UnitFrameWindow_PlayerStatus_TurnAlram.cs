/*
 * Drives a looping turn indicator for one seat. Awake caches the Animation, links the child
 * objects and hides itself through TurnOff. SetTeamColor switches both glow groups to the child
 * matching the team color. TurnOn activates the object and loops the alarm clip. TurnOff stops the
 * clip and deactivates the object.
 */
using UnityEngine;

[AddComponentMenu("RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_TurnAlram")]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_TurnAlram : UILinker
{
    protected Animation _Animation;

    void Awake()
    {
        _Animation = GetComponent<Animation>();
        LinkAllComponent();
        TurnOff();
    }

    public void SetTeamColor(GDE_TeamColor TC)
    {
        // The enum value is shifted down by one before indexing, so a team color value of 1 reads
        // index 0 of the tag list.
        string ColorName = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC - 1);

        // Drops the first character of the tag to get the child name used by ToggleLinkedObject.
        ColorName = ColorName.Substring(1);

        // Both glow groups must have a child named after each color for this toggle to match.
        ToggleLinkedObject("Glow_Line", ColorName);
        ToggleLinkedObject("Glow_Area", ColorName);
    }

    public void TurnOn()
    {
        // The object must be active before playing, since the animation doesn't run on an inactive
        // object.
        gameObject.SetActive(true);
        AnimationUtil.PlayAnimation(_Animation, "Player_TurnAlarm", WrapMode.Loop, 1.0f);
    }

    public void TurnOff()
    {
        AnimationUtil.StopAnimation(_Animation);
        gameObject.SetActive(false);
    }


    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_TurnAlram CreateComponent(Transform trParent, GameDefine.BoardPosition BoardPos)
    {
        string PrefabName = GetPrefabName(BoardPos);

        GameObject AssetObj = UIUtility.CreateComponent_Ingame(PrefabName);
        GameObject NewObj = Object.Instantiate(AssetObj);
        NewObj.transform.SetParent(trParent, false);

        return NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_TurnAlram>();
    }

    private static string GetPrefabName(GameDefine.BoardPosition BoardPos)
    {
        return "UIComponent_Main_UnitFrameWindow_PlayerStatus_" + GameDefine.GetBoardPosTag(BoardPos) + "_TurnAlram";
    }
}
