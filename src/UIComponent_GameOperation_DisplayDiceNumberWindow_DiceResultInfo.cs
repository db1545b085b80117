/*
 * Shows the total of two dice as a number sprite and plays one result animation through a single
 * flow-control step that ends when that clip stops playing. StartAnim stores the roll and the two
 * flags, sets the sprite and starts the step. The optional completion callback goes to the flow
 * controller. The voice methods read the same stored roll, so they should be called after
 * StartAnim. They pick artist voice types when the rolling player's dice data carries an artist
 * prefix, and normal voice types otherwise.
 */
using Singleton.Data;
using UnityEngine;
using common.def;

public class UIComponent_GameOperation_DisplayDiceNumberWindow_DiceResultInfo : UILinker
{
	public UIComponent_GameOperation_DisplayDiceNumberWindow_DiceResultInfo()
	{
	}

	private void Awake()
	{
		// The step below plays this Animation and polls it, so it must be on the same GameObject.
		this._Animation = base.GetComponent<Animation>();
		base.LinkAllComponent();
		// The step is registered once here, and each StartAnim replays it.
		this.MakeFlowControl();
	}

	private void Update()
	{
		// The flow controller advances only from this per-frame call, so the completion callback
		// also fires from here.
		this.FlowControl.UpdateStep();
	}

	public void StartAnim(long who, int diceNo1, int diceNo2, bool isDiceControl, bool isTaxFree, CallbackEmpty OnCompleteAni)
	{
		this.Who = who;
		this.DiceNumber01 = diceNo1;
		this.DiceNumber02 = diceNo2;
		this.IsDiceControl = isDiceControl;
		this.IsTaxFree = isTaxFree;
		this.SetNumber(diceNo1, diceNo2);
		this.FlowControl.PlaySteps(OnCompleteAni, false);
	}

	private void SetNumber(int diceNo1, int diceNo2)
	{
		// Example: rolls of 3 and 5 give 8, which selects the sprite "Ingame_Img_DiceNumber08".
		int num = diceNo1 + diceNo2;
		Sprite sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, this.GetSpritName_Number(num));
		Helper_Linker.SetSprite(this, "Dice_number", sprite);
	}

	private string GetSpritName_Number(int number)
	{
		// D2 pads to two digits, so 8 becomes "08" and 12 stays "12".
		return string.Format("Ingame_Img_DiceNumber{0:D2}", number);
	}

	public void SayDouble()
	{
		if (this.DiceNumber01 == this.DiceNumber02)
		{
			string artistPrefix = this.GetArtistPrefix();
			PlaySound_Voice.VoiceType voiceType;
			if (string.IsNullOrEmpty(artistPrefix))
			{
				voiceType = PlaySound_Voice.VoiceType.NORMAL_DICE_DOUBLE;
			}
			else
			{
				voiceType = PlaySound_Voice.VoiceType.ARTIST_DICE_DOUBLE;
			}
			PlaySound_Voice.Play_DiceVoice(voiceType, artistPrefix);
		}
	}

	public void SayDiceControl()
	{
		if (this.IsDiceControl)
		{
			string artistPrefix = this.GetArtistPrefix();
			PlaySound_Voice.VoiceType voiceType;
			if (string.IsNullOrEmpty(artistPrefix))
			{
				voiceType = PlaySound_Voice.VoiceType.NORMAL_DICE_CONTROL;
			}
			else
			{
				voiceType = PlaySound_Voice.VoiceType.ARTIST_DICE_CONTROL;
			}
			PlaySound_Voice.Play_DiceVoice(voiceType, artistPrefix);
		}
	}

	public void PlayDiceResultSound()
	{
		string artistPrefix = this.GetArtistPrefix();
		// The sum minus one is added to the first-number voice type. A roll of 4 and 2 picks the
		// entry five places after NO_1, and a roll of 1 and 1 picks NO_1 + 1.
		PlaySound_Voice.VoiceType voiceType = (!string.IsNullOrEmpty(artistPrefix)) ? (PlaySound_Voice.VoiceType.ARTIST_DICE_NO_1 + (this.DiceNumber01 + this.DiceNumber02 - 1)) : (PlaySound_Voice.VoiceType.NORMAL_DICE_NO_1 + (this.DiceNumber01 + this.DiceNumber02 - 1));
		PlaySound_Voice.Play_DiceVoice(voiceType, artistPrefix);
	}

	private string GetArtistPrefix()
	{
		// A non-positive id means no player to look up, and the empty prefix makes callers choose
		// the normal voice types.
		if (this.Who <= 0L)
		{
			return string.Empty;
		}
		// Each missing link in the player, dice, DB or prefix chain falls back to an empty prefix
		// instead of throwing.
		GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(this.Who);
		if (null == player)
		{
			return string.Empty;
		}
		if (player.Dice == null)
		{
			return string.Empty;
		}
		if (player.Dice.DB == null)
		{
			return string.Empty;
		}
		if (string.IsNullOrEmpty(player.Dice.DB.ArtistPrefix))
		{
			return string.Empty;
		}
		return player.Dice.DB.ArtistPrefix;
	}

	private void MakeFlowControl()
	{
		this.FlowControl.AddStep_WaitCondition("PlayAni", new CallbackEmpty(this.DoStep_PlayAni), new CallbackConditionChecker(this.CheckCondition_AnimDone));
	}

	private void DoStep_PlayAni()
	{
		AnimationUtil.PlayAnimation(this._Animation, this.GetResultAniName(), WrapMode.Once, 1f);
	}

	private bool CheckCondition_AnimDone()
	{
		// The clip name is recomputed on every poll from the stored fields, so those fields must
		// stay unchanged until the step ends.
		return !AnimationUtil.IsPlayingAnimation(this._Animation, this.GetResultAniName());
	}

	/// <summary>
	/// The order of the checks sets the priority. Tax-free beats all others, and dice control with
	/// a double outranks either one alone. With control on and 3 and 3 the result is
	/// "Dice_Result_All"; with control off it is "Dice_Result_Double".
	/// </summary>
	private string GetResultAniName()
	{
		if (this.IsTaxFree)
		{
			return "Dice_Result_TaxFree";
		}
		if (this.IsDiceControl && this.DiceNumber01 == this.DiceNumber02)
		{
			return "Dice_Result_All";
		}
		if (this.IsDiceControl)
		{
			return "Dice_Result_DiceControl";
		}
		if (this.DiceNumber01 == this.DiceNumber02)
		{
			return "Dice_Result_Double";
		}
		return "Dice_Result";
	}

	protected Animation _Animation;

	private FlowController_InternalStep FlowControl = new FlowController_InternalStep();

	protected long Who;

	protected int DiceNumber01;

	protected int DiceNumber02;

	protected bool IsDiceControl;

	protected bool IsTaxFree;
}
