/*
 * Shows an emoticon bubble that pops up and hides itself. SetEmoticonData sets the image through
 * the base class and turns on the Root child with the popup clip. Update then counts down a
 * two-second timer before hiding Root again.
 */
using UnityEngine;

using UnityEngine.UI;
[AddComponentMenu( "RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_EmoticonBox" )]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_Emoticon : UIComponent_EmoticonSetter
{
    protected Animation _Animation;
    protected Transform _Root;
    bool _is_show;
	float _show_time;

	protected override void Awake()
    {
        // The Emoticon image is assigned here from Root/@Emoticon_Image, so the prefab must
        // contain that path.
        Emoticon = transform.FindChild("Root/@Emoticon_Image").GetComponent<Image>();
        _Root = transform.FindChild("Root");
        _Animation = GetComponent<Animation>();

        TurnOff();
    }

    void Update()
    {
        CheckOff();
    }

    public void SetEmoticonData(int emoticon_id)
    {
		SetEmoticon (emoticon_id);
		TurnOn ();
    }

	void TurnOn()
	{
		_Root.gameObject.SetActive(true);
		// Stopping first makes the popup clip restart from the beginning when a new emoticon
		// arrives while one is still shown, and the timer resets to 2 seconds.
		AnimationUtil.StopAnimation(_Animation);
		AnimationUtil.PlayAnimation(_Animation, "EmotionBox_popup", WrapMode.Once, 1.0f);
		_show_time = 2.0f;
		_is_show = true;
	}

	void TurnOff()
	{
		_is_show = false;
		_Root.gameObject.SetActive(false);
	}
	void CheckOff()
	{
		if (!_is_show)
			return;
		_show_time -= Time.deltaTime;
		// Only Root is deactivated, so this component's Update keeps running and can show the next
		// emoticon.
		if (_show_time < 0.0f)
			TurnOff ();
	}

    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_Emoticon CreateComponent(Transform trParent, GameDefine.BoardPosition BoardPos)
    {
        string PrefabName = GetPrefabName(BoardPos);

        GameObject AssetObj = UIUtility.CreateComponent_Ingame(PrefabName);
        GameObject NewObj = Object.Instantiate(AssetObj);
        NewObj.transform.SetParent(trParent, false);

        return NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_Emoticon>();
    }

    private static string GetPrefabName(GameDefine.BoardPosition BoardPos)
    {
        return "UIComponent_Main_UnitFrameWindow_PlayerStatus_" + GameDefine.GetBoardPosTag(BoardPos) + "_EmoticonBox";
    }
}
