/*
 * Drives an operation through a named-state controller. Begin copies and parses the parameters and
 * then enters the start state. Each Update advances the controller and returns true until the
 * complete state is reached.
 */
using common.logic.game;
using protocol.game;
using System.Collections.Generic;

public class ClientGameOperationBase_FlowState : ClientGameOperationBase
{
    protected string StateName_Ready;
    protected string StateName_Start;
    protected string StateName_Complete;

    protected FlowController_State FlowControl = new FlowController_State();

    public ClientGameOperationBase_FlowState(GameOperationID ID, string StateName_Start, string StateName_Complete, string StateName_Ready)
        : base(ID)
    {
        this.StateName_Start = StateName_Start;
        this.StateName_Ready = StateName_Ready;
        this.StateName_Complete = StateName_Complete;

        // This is a virtual call from the constructor, so an override runs before any subclass
        // constructor body.
        MakeFlowContol_States();
    }

    public override void Begin(List<long> Params)
    {
        base.Begin(Params);
        ParseParam(Params);
        FlowControl.ChangeState(StateName_Start);
    }

    public override bool Update()
    {
        FlowControl.UpdateState();

        if (FlowControl.CheckState(StateName_Complete))
        {
            // Moving to the ready state keeps the next Update from seeing completion again.
            FlowControl.ChangeState(StateName_Ready);
            return false;
        }

        return true;
    }

    public override void Reset()
    {
        ResetParamData();
    }

    protected virtual void ParseParam(List<long> Params) { }
    protected virtual void ResetParamData() { }

    protected virtual void MakeFlowContol_States()
    {
    }
}
