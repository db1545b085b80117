/*
 * Base for in-game block info windows, driven by a small step machine that advances once per
 * Update. The close button sets CLOSE, so the window manager hides the window two Update calls
 * later. HideWindow notifies GameUI first, then runs the base hide.
 */
using UnityEngine;


public class UI_Window_Information_BlockInfo_Base : WindowInGame
{
	private enum InternalStep
	{
		NONE,
		OPEN,
		SHOW,
		CLOSE,
		END
	}

	private UI_Window_Information_BlockInfo_Base.InternalStep CurStep;


	public UI_Window_Information_BlockInfo_Base(RenneRa.Window.WindowID WndID, bool IsEscape = true)
		: base(WndID, IsEscape)
	{
	}


	public override void HideWindow(bool isAnimation)
	{
		// Tells GameUI the block info window closed before the base hide runs.
		AbstractGlobalInstance<GameUI>.Get().SetClosedBlockInfoWindow();
		base.HideWindow(isAnimation);
	}


	public new void Update()
	{
		UpdateStep();
	}


	/// <summary>
	/// Returns false here; derived windows override it to show a block.
	/// </summary>
	public virtual bool SetBlockInfo(BlockBase Block)
	{
		return false;
	}


	// 画面を閉じます
	public void OnBtnClicked_Close()
	{
		// Close is deferred: the next Update moves CLOSE to END, and the one after hides.
		CurStep = InternalStep.CLOSE;
	}


	public void OnBtnClick_Close()
	{
		this.HideWindow(true);
	}



	#region -- Window State ----------------------


	private void UpdateStep()
	{
		switch (this.CurStep)
		{
			case InternalStep.OPEN: this.CurStep = InternalStep.SHOW; break;
			case InternalStep.SHOW: break;
			case InternalStep.CLOSE: this.CurStep = InternalStep.END; break;
			case InternalStep.END:
                AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(this.WndID, true);
				// Back to NONE so later Update calls do nothing until the step is set again.
				this.CurStep = InternalStep.NONE;
				break;
		}
	}


	protected void SetStepOpen()
	{
		this.CurStep = InternalStep.OPEN;
	}


	#endregion
}
