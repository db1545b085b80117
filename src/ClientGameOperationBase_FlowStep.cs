/*
 * Drives an operation through internal steps that MakeInternalStep registers during construction.
 * Begin parses the parameters and plays the steps, and Update returns whatever UpdateStep reports.
 */
using common.logic.game;
using protocol.game;
using System.Collections.Generic;

public class ClientGameOperationBase_FlowStep : ClientGameOperationBase
{
    protected FlowController_InternalStep FlowControl = new FlowController_InternalStep();

    public ClientGameOperationBase_FlowStep(GameOperationID ID)
        : base(ID)
    {
        MakeInternalStep();
    }

    public override void Begin(List<long> Params)
    {
        base.Begin(Params);
        ParseParam(Params);

		if (CheckIgnore () == false) 
		{
			FlowControl.PlaySteps (null, false);
		} 
		else 
		{
			// A skipped operation applies its status at once, then starts the steps only to force
			// them complete.
			ApplyStatusForIgnore ();
			FlowControl.PlaySteps (null, false);
			FlowControl.ForceComplete ();
		}
	
    }

    public override bool Update()
    {
        return FlowControl.UpdateStep();
    }

    public override void Reset()
    {
        ResetParamData();
    }

	/// <summary>
	/// The base only logs an error, so a subclass whose CheckIgnore can return true must override
	/// this to apply any status.
	/// </summary>
	protected virtual void ApplyStatusForIgnore() 
	{
		common.log.error ("[ApplyStatus] Called BaseCall Check " + ID.ToString());
	}

    protected virtual void ParseParam(List<long> Params) { }
    protected virtual void ResetParamData() { }
	protected virtual bool CheckIgnore() {return false;}
    protected virtual void MakeInternalStep() { }
}
