/*
 * Shows a system toast with a title and a message for a fixed time. Each SetMessage variant fills
 * the texts from UIUtility helpers, resets the countdown and enters SHOW. Update then hides the
 * window through the window manager when time runs out. Only SetMessage with a SystemMessageID
 * also plays a system voice, and only for the IDs listed in SaySystemMessage. The player-buff
 * variant does nothing if the player or the buff record can't be found.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

public class UI_Window_Information_SystemMessage : WindowInGame 
{
	/// <summary>
	/// Seconds each message stays visible.
	/// </summary>
	public const float DisplayTime = 2.0f;
	
    public Text Message;
    public Text Title;

    /// <summary>
    /// NONE idles, SHOW counts down, and END lasts one Update before returning to NONE.
    /// </summary>
    private enum InteranlStep
    {
        NONE,
        SHOW,
        END
    }

    private InteranlStep CurStep;
    private float RemainDisplayTime;

	public UI_Window_Information_SystemMessage() : base(WindowID.INFORMATION_SYSTEM_MESSAGE) {}
    
    /// <summary>
    /// Texts and timer are set before the voice plays; IDs with no voice mapping still show their
    /// text, just silently.
    /// </summary>
    public void SetMessage(common.logic.game.SystemMessageID MsgID)
    {
        Title.text = UIUtility.GetSystemMessage_Title( MsgID );
        Message.text = UIUtility.GetSystemMessage_Desc( MsgID );

        RemainDisplayTime = DisplayTime;
        CurStep = InteranlStep.SHOW;
        
        SaySystemMessage( MsgID );
    }

	/// <summary>
	/// Looks up the player by ID for the name and the buff record for the buff name. If either is
	/// missing, the call returns with texts and timer unchanged, so a window already counting down
	/// keeps its old message.
	/// </summary>
	public void SetMessage_PlayerBuff(long userID, int buffID, GDE_StarCardGrade starcardGrade)
    {
        GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(userID);
        
        if (Player == null)
            return;

        GDS_ClientDefine.GDS_PlayerBuff gde = common.GameDB.instance.FindPlayerBuff(buffID);
        
        if (gde != null)
        {
            Title.text = UIUtility.GetSystemMessage_PlayerBuff_Title(Player.Name, gde.Name);
            Message.text = UIUtility.GetSystemMessage_PlayerBuff_Desc(Player.Name, gde.Name, starcardGrade);

            RemainDisplayTime = DisplayTime;
            CurStep = InteranlStep.SHOW;
        }
    }
	
    /// <summary>
    /// Takes the skill name as given, with no lookup that can fail, so every call restarts the
    /// display.
    /// </summary>
    public void SetMessage_BlockBuff(string skillName, GDE_StarCardGrade starcardGrade)
    {
        Title.text = UIUtility.GetSystemMessage_BlockBuff_Title(skillName);
        Message.text = UIUtility.GetSystemMessage_BlockBuff_Desc(skillName, starcardGrade);

        RemainDisplayTime = DisplayTime;
        CurStep = InteranlStep.SHOW;
    }
	
    /// <summary>
    /// Title and description are both formed from a localization key plus a skill-name key, passed
    /// to UIUtility unchanged.
    /// </summary>
    public void SetMessage_StarCardSkillFailed(string LocalKey, string LK_SkillName)
    {
        Title.text = UIUtility.GetSystemMessage_StarCardSkillFailed_Title(LocalKey, LK_SkillName);
        Message.text = UIUtility.GetSystemMessage_StarCardSkillFailed_Desc(LocalKey, LK_SkillName);
        
        RemainDisplayTime = DisplayTime;
        CurStep = InteranlStep.SHOW;
    }
	
    /// <summary>
    /// Same flow as the star card failure, but through the SM skill helpers.
    /// </summary>
    public void SetMessage_SMSkillFailed(string LocalKey, string LK_SkillName)
    {
        Title.text = UIUtility.GetSystemMessage_SMSkillFailed_Title(LocalKey, LK_SkillName);
        Message.text = UIUtility.GetSystemMessage_SMSkillFailed_Desc(LocalKey, LK_SkillName);
        
        RemainDisplayTime = DisplayTime;
        CurStep = InteranlStep.SHOW;
    }

    void Update()
    {
        UpdateStep();
    }

    /// <summary>
    /// Picks a system voice for the message ID. Several IDs can share one voice, and IDs not listed
    /// play nothing.
    /// </summary>
    void SaySystemMessage(common.logic.game.SystemMessageID MessageID)
    {
        switch(MessageID)
        {
            case common.logic.game.SystemMessageID.NOTIFY_ARRIVE_STARTPOS_NO_UPGRADE_TARGET:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_STARTPOS_NO_CONCERTHALL_TO_UPGARADE);
                break;

            case common.logic.game.SystemMessageID.NOTIFY_ARRIVE_AIRPLANE:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_AIRPLANE_ARRIVED);
                break;

			case common.logic.game.SystemMessageID.NOTIFY_ARRIVE_STUDIO:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_STUDIO_ENTER);
                break;

			case common.logic.game.SystemMessageID.NOTIFY_ARRIVE_AWARD_NO_CONCERTHALL:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_AWARD_HAVE_NO_CONCERT);
                break;

            case common.logic.game.SystemMessageID.CANT_HOST_NOT_ENOUGH_MONEY:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_CONCERT_FAILED_HOST);
                break;

            // Not enough money and a buff that blocks takeover both give the same failed-takeover
            // voice.
            case common.logic.game.SystemMessageID.CANT_TAKEOVER_NOT_ENOUGH_MONEY:
            case common.logic.game.SystemMessageID.CANT_TAKEOVER_BUFF_DISTURBTAKEOVER:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_CONCERT_FAILED_TAKEOVER);
                break;
            
            // Lacking a star card gives one voice whether the player was hosting or taking over.
            case common.logic.game.SystemMessageID.CANT_HOST_NO_STARCARD:
            case common.logic.game.SystemMessageID.CANT_TAKEOVER_NO_STARCARD:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_CONCERT_NO_STARCARD);
                break;

            case common.logic.game.SystemMessageID.SKILL_CANT_NOT_EXCHANGE_CONCERTHALL:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_EXCHANGE_NO_CONCERT_TO_EXCHANGE);
                break;
            
            case common.logic.game.SystemMessageID.SKILL_CANT_NOT_TRANSFER_CONCERTHALL:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_TRANSFER_NO_CONCERT_TO_EXCHANGE);
                break;

            // Arriving at the tax bank picks between two voices, depending on whether there was
            // money to receive.
            case common.logic.game.SystemMessageID.NOTIFY_ARRIVE_TAX_BANK:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_FUND_GOT_INTERNATIONAL_FUNDS);
                break;
                
            case common.logic.game.SystemMessageID.NOTIFY_ARRIVE_TAX_BANK_BUT_NOMONEY:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_FUND_NO_FUNDS);
                break;
                
            case common.logic.game.SystemMessageID.TURNOVER:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_ALTER_NO_MORE_TURN_IS_LEFT);
                break;
                
            case common.logic.game.SystemMessageID.TIMEOVER:
                PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_ALTER_TIME_OUT);
                break;
        }
    }    

    void UpdateStep()
    {
        switch (CurStep)
        {
            case InteranlStep.SHOW:
                UpdateStep_SHOW();
                break;

            case InteranlStep.END:
                UpdateStep_END();
                break;
        }
    }

    /// <summary>
    /// Counts down by frame time; e.g. at 60 fps about 120 frames pass before 2.0 seconds reach
    /// zero and the hide call fires.
    /// </summary>
    private void UpdateStep_SHOW()
    {
        RemainDisplayTime -= Time.deltaTime;

        if (RemainDisplayTime <= 0.0f)
        {
            AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);

            // The timer is refilled and the step moves to END, so later frames don't repeat the
            // hide call.
            RemainDisplayTime = DisplayTime;
            CurStep = InteranlStep.END;
        }
    }

    /// <summary>
    /// END clears to NONE on the next frame, leaving the window idle until a new SetMessage.
    /// </summary>
    private void UpdateStep_END()
    {
        CurStep = InteranlStep.NONE;
    }
}
