/*
 * Shows a per-seat bankruptcy effect. CreateComponent instantiates the prefab chosen by board
 * position and stores that position, and Awake hides the object. PlayBankruptcyAni later
 * reactivates the object, plays the position-tagged clip once and plays the bankruptcy UI sound.
 */
using UnityEngine;


[AddComponentMenu("RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_Bankruptcy")]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_Bankruptcy : MonoBehaviour
{
    Animation _Animation;

    GameDefine.BoardPosition BoardPos;
    void Awake()
    {
        _Animation = GetComponent<Animation>();

        // Starts hidden, so the effect appears only when PlayBankruptcyAni runs.
        gameObject.SetActive(false);
    }

    public void SetBoardPos(GameDefine.BoardPosition BoardPos)
    {
        this.BoardPos = BoardPos;
    }

    public void PlayBankruptcyAni()
    {
        gameObject.SetActive(true);
        // The clip name uses the same board position tag as the prefab name, so SetBoardPos must
        // run first; otherwise the enum's default position is used.
        AnimationUtil.PlayAnimation(_Animation, "Bankruptcy_" + GameDefine.GetBoardPosTag(BoardPos), WrapMode.Once, 1.0f);
        PlaySound_UI.Play( PlaySound_UI.UISoundType.INGAME_BANKRUPTCY, false );
    }




    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_Bankruptcy CreateComponent(Transform trParent, GameDefine.BoardPosition BoardPos)
    {
        string PrefabName = GetPrefabName(BoardPos);

        GameObject AssetObj = UIUtility.CreateComponent_Ingame(PrefabName);
        GameObject NewObj = UnityEngine.Object.Instantiate(AssetObj);
        NewObj.transform.SetParent(trParent, false);

        UIComponent_Main_UnitFrameWindow_PlayerStatus_Bankruptcy comp = NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_Bankruptcy>();

        comp.SetBoardPos(BoardPos);
        return comp;
    }

    private static string GetPrefabName(GameDefine.BoardPosition BoardPos)
    {
        return "UIComponent_Main_UnitFrameWindow_PlayerStatus_" + GameDefine.GetBoardPosTag(BoardPos) + "_Bankruptcy";
    }
    
}
