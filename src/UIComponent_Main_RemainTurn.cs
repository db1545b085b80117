/*
 * Shows how many turns are left in a match and raises a single warning near the end. SetRemainTurn
 * reads the turn limit once; after that, Update recomputes the remaining count every frame from
 * the current turn number. The text is rewritten only when the count changes. The first time the
 * count drops below WarningNoiceTurn, a system voice plays and the immediate end-of-turn window
 * opens.
 */
using UnityEngine;
using UnityEngine.UI;
using common.logic.game;
using common;
using common.dto.game;

[AddComponentMenu("RenneRa/UIComponent/RemainTurn")]
public class UIComponent_Main_RemainTurn : MonoBehaviour
{
    public Text TxtRemainTrun;

    public int WarningNoiceTurn;

    protected int LimitedTurnNo;

    protected int CurrentTurnNo;

    /// <summary>
    /// Set once the warning has fired and never cleared here, so the warning happens once per
    /// component.
    /// </summary>
    protected bool IsShowNoticeMessage;

    public void SetRemainTurn()
    {
        LimitedTurnNo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GameInfo.TurnLimit;
        UpdateRemainText();
    }

    void Update()
    {
        UpdateRemainText();
    }

    private void UpdateRemainText()
    {
        int remainTurnNo = LimitedTurnNo - AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.game_turn_no;

        if (remainTurnNo != CurrentTurnNo)
        {
            // The value is clamped to zero only inside the change check, so the displayed and
            // cached count is never negative.
            if (remainTurnNo < 0)
            {
                remainTurnNo = 0;
            }

            CurrentTurnNo = remainTurnNo;
            TxtRemainTrun.text = CurrentTurnNo.ToString();
        }

        if (false == IsShowNoticeMessage &&
            remainTurnNo < WarningNoiceTurn)
        {
            // This uses the unclamped count: zero or less plays the one-turn-left voice, and any
            // other count below the threshold plays the match-ending-soon voice, so with a
            // threshold of 3 and 2 turns left the second voice plays.
            if (remainTurnNo <= 0)
            {
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_ALTER_ONE_TURN_IS_LEFT);
            }
            else
            {
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_ALTER_THIS_MATCH_WILL_BE_OVER_SOON);
            }
            
            AbstractGlobalInstance<GameUI>.Get().ShowInformationWindow_ImmediateEndOfTurn();
            IsShowNoticeMessage = true;
        }
    }
}
