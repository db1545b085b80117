/*
 * Shows a money notice window. After the window links its UI parts, a caller passes a reason and
 * an amount. The reason picks a localized title, and the amount goes to the admission text field.
 * Several reasons share one title key. Any reason not listed falls back to a '#' plus the enum
 * name, so the window still shows a title.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

public class UI_Window_Information_MoneyMessage : WindowInGame
{
	/// <summary>
	/// Filled in InitWindow; SetWindowData reads named parts through it, so InitWindow must have
	/// run first.
	/// </summary>
	protected UILinker Linker;
	
	public UI_Window_Information_MoneyMessage() : base(WindowID.INFORMATION_MONEY_MESSAGE) {}
	
	protected override void InitWindow()
	{
		// The linker is fetched and linked before base.InitWindow runs, and both text writes in
		// SetWindowData depend on this linking.
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		base.InitWindow();
	}
	
	/// <summary>
	/// Writes both fields on every call, so a reused window shows only the latest reason and
	/// amount; the amount is handed to Helper_Linker.SetMoney rather than set as plain text.
	/// </summary>
	public void SetWindowData(common.logic.game.WhatMoney moneyReason, long amount)
	{
		Helper_Linker.SetText(Linker, "Title_Text", GetTitle(moneyReason));
		Helper_Linker.SetMoney(Linker, "Admission_Text", amount);
	}
	
	/// <summary>
	/// Maps a reason to a title through the Localization singleton; no key is built from the enum,
	/// and each case names its key outright.
	/// </summary>
	private string GetTitle(common.logic.game.WhatMoney moneyReason)
	{
		switch (moneyReason)
		{
		// Concert and resort admission share one title key.
		case common.logic.game.WhatMoney.ADMISSION_CONCERT:
		case common.logic.game.WhatMoney.ADMISSION_RESORT:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_ADMISSION");
			
		case common.logic.game.WhatMoney.HOST_CONCERTHALL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_CONCERT_RENT");
			
		case common.logic.game.WhatMoney.UPGRADE_CONCERTHALL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_CONCERT_UPGRADE");
			
		// Both takeover reasons share the takeover title; the upgrade part of the combined reason
		// gets no title of its own here.
		case common.logic.game.WhatMoney.TAKEOVER_CONCERTHALL:
		case common.logic.game.WhatMoney.TAKEOVER_AND_UPGRADE_CONCERTHALL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_CONCERT_TAKEOVER");
			
		case common.logic.game.WhatMoney.BUILD_RESORT:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_VACATION_BUILD");
			
		case common.logic.game.WhatMoney.MINIGAME_BONUS:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_MINIGAME_BONUS");
			
		case common.logic.game.WhatMoney.MINIGAME_REWARD:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_MINIGAME_DOUBLEBONUS");
			
		case common.logic.game.WhatMoney.TAX:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_TAX");
			
		case common.logic.game.WhatMoney.TAX_BANK:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_TAXBANK");
			
		case common.logic.game.WhatMoney.LOAN:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_LOAN");
			
		case common.logic.game.WhatMoney.ESCAPE:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("MONEY_ESCAPE");
			
		// Skill reasons reuse skill-name keys, so the title shows the skill's name rather than a
		// money label.
		case common.logic.game.WhatMoney.LOTTERY_SKILL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("SMSKILL_NAME_LOTTERY");
		
		case common.logic.game.WhatMoney.EXTRAGOLD_SKILL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("STARSKILL_TOAST_NAME_EXTRAGOLD");
			
		case common.logic.game.WhatMoney.STEALGOLD_SKILL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("STARSKILL_TOAST_NAME_STEALGOLD");
		
		case common.logic.game.WhatMoney.PICKPOCKET_SKILL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("STARSKILL_TOAST_NAME_PICKPOCKET");
		
		case common.logic.game.WhatMoney.TAXEVASION_SKILL:
				return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("STARSKILL_TOAST_NAME_TAXEVASION");
		
		// Unmapped reasons show as '#' plus the enum name, e.g. a value named ABC becomes '#ABC',
		// which makes a missing case visible on screen.
		default:
				return "#" + moneyReason.ToString();
		}
	}
}
