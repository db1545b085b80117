/*
 * Shows that a concert hall or resort changed owner. The option code picks which parser fills the
 * sender, the receiver and the block, then the block screenshot and the receiving player are
 * displayed. A fixed wait then hides the window. InitWindow must run before any open, because it
 * creates both display components and adds the single wait step that ParseParamAndStartAni plays.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;


public class UI_Window_GameOperation_TransferConcertHall : UI_Window_GameOperation
{
    public Transform Holder_ConcertHall;
    public Transform Holder_Player;

	protected UIComponent_Block_ScreenShot SelfConcertHall = null;
    protected UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer OtherPlayer = null;

    private long Who;
    private long WhoTo;
    /// <summary>
    /// Identifies the board block whose screenshot SelfConcertHall shows.
    /// </summary>
    private int BlockID;

    private FlowController_InternalStep FlowControl = new FlowController_InternalStep();

	public UI_Window_GameOperation_TransferConcertHall() : base(RenneRa.Window.WindowID.GAMEOPERATION_TRANSFER_CONCERTHALL_OR_RESORT)
	{
		
	}
	
	#region ——— Window System ———
	protected override void InitWindow()
	{
		AttachComponents();
		MakeFlowControl();
		base.InitWindow();
	}

	void Update()
	{
		FlowControl.UpdateStep();
	}
	
	protected override void ParseParamAndStartAni(List<long> Params)
	{
        // ParseParam runs first because the two setters below read BlockID and WhoTo from it.
        ParseParam(Params);

        SelfConcertHall.SetBlock(BlockID);
        OtherPlayer.SetPlayer(WhoTo);

        // The only step is a 1.5 s wait, after which FlowStepComplete hides the window.
        FlowControl.PlaySteps(FlowStepComplete, false);
	}
	#endregion
    #region ——— Parsing ———
    protected void ParseParam(List<long> Params)
    {        
        // Any other option code only logs an error and leaves Who, WhoTo and BlockID as they were
        // from the previous open.
        if( OptID == GameOperationUIOptionCode.TRANSFERRED_CONCERTHALL )
        {
            GameOperationParam.ParseParam_TRANSFER_CONCERTHALL(Params, ref Who, ref WhoTo, ref BlockID);
        }       
        else if (OptID == GameOperationUIOptionCode.TRANSFERRED_RESORT)
        {
            GameOperationParam.ParseParam_TRANSFER_RESORT(Params, ref Who, ref WhoTo, ref BlockID);
        }
        else 
            common.log.error("UI_Window_GameOperation_TransferConcertHall.ParseParam() ==> Ignore.. OptID ={0}", OptID.ToString());
    }
    #endregion

    #region  ——— Make Component ———
    private void AttachComponents()
    {
        // Each component is created under the holder transform assigned on this window.
        SelfConcertHall = UIComponent_Block_ScreenShot.CreateComponent(Holder_ConcertHall);
        OtherPlayer = UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer.CreateComponent(Holder_Player);
    }
    #endregion
    #region ——— Flow Control Function ———
    private void MakeFlowControl()
    {
        // Fixed display time. The window closes 1.5 s after it opens, whatever the content.
        FlowControl.AddStep_WaitTime("Showing Sigan", null, 1.5f);
    }
    /// <summary>
    /// Passed to PlaySteps as the completion callback and runs once the wait step ends.
    /// </summary>
    private void FlowStepComplete()
    {
        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(WndID, true);
        OnEndAnim();
    }
	#endregion
}
