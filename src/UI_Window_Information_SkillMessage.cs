/*
 * Shows a short skill toast with a title and a message, then hides itself after a fixed time. A
 * caller fills the texts through one of the two SetMessage methods, which also reset the timer and
 * switch to SHOW. Update then counts down each frame and, at zero, asks the window manager to hide
 * the window. The step passes through END for one frame and settles at NONE until the next
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

public class UI_Window_Information_SkillMessage : WindowInGame  
{
	/// <summary>
	/// Seconds a message stays up before the window hides itself.
	/// </summary>
	public const float DisplayTime = 2.0f;
	
    public Text Title;
    public Text Message;

    private enum InteranlStep
    {
        NONE,
        SHOW,
        END
    }

    /// <summary>
    /// NONE means idle: Update does nothing until a SetMessage call sets SHOW.
    /// </summary>
    private InteranlStep CurStep;
    private float RemainDisplayTime;
	
	public UI_Window_Information_SkillMessage() : base(WindowID.INFORMATION_SKILL_MESSAGE) {}

    /// <summary>
    /// Keys are built from the skill's upper-cased name, e.g. a name 'abc' gives
    /// STARSKILL_TOAST_NAME_ABC; if no skill is found, nothing changes and the timer is not
    /// restarted.
    /// </summary>
    public void SetMessage_StarCard(int skiilID, common.logic.game.SkillActionResult result, GDE_StarCardGrade starcardGrade)
    {
        GDS_ClientDefine.GDS_StarCardSkill gde = common.GameDB.instance.FindStarCardSkill_Main(skiilID);
        if (gde != null)
        {
            string key = "STARSKILL_TOAST_NAME_" + gde.Name.ToUpper();
            Title.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(key);

            if (result == common.logic.game.SkillActionResult.OK)
            {
            	key = "STARSKILL_TOAST_DESC_" + gde.Name.ToUpper();
				// The description goes through the reserved-word lookup with the card grade,
				// unlike the SM card path, which uses a plain lookup.
				Message.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr_ReservedWord(key, starcardGrade);
            }
            else
            {
            	// Any result other than OK shows this fixed literal text instead of a localized
            	// description.
            	Message.text = "##### NO VALID TARGET";
            }

            RemainDisplayTime = DisplayTime;
            CurStep = InteranlStep.SHOW;
        }
    }
    
    public void SetMessage_SMCard(int SkillID, common.logic.game.SkillActionResult Result)
    {
		GDS_ClientDefine.GDS_SMCardSkill gde = common.GameDB.instance.FindSMCardSkill(SkillID);
		
		string key = "SMSKILL_TOAST_NAME_" + gde.Name.ToUpper();
        Title.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(key);
		
		if(Result == common.logic.game.SkillActionResult.OK)
		{
			key = "SMSKILL_TOAST_DESC_" + gde.Name.ToUpper();
        	Message.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(key);
		}
		else
		{
			Message.text = "##### NO VALID TARGET";
		}

        RemainDisplayTime = DisplayTime;
        CurStep = InteranlStep.SHOW;
    }

    void Update()
    {
        UpdateStep();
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

    private void UpdateStep_SHOW()
    {
        RemainDisplayTime -= Time.deltaTime;

        // The test is <= because subtracting frame time jumps past zero rather than landing on it.
        if (RemainDisplayTime <= 0.0f)
        {
            AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);

            RemainDisplayTime = DisplayTime;
            // Moving to END means the hide call fires only once per message.
            CurStep = InteranlStep.END;
        }
    }

    private void UpdateStep_END()
    {
        CurStep = InteranlStep.NONE;
    }

}
