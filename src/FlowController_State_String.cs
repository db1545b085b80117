/// <summary>
/// FlowController_State with string state ids. The first state added is the init state; a
/// ChangeState takes effect at the next UpdateState (OnExit of the old, then OnEnter of the new).
/// </summary>
public class FlowController_State : FlowController_State<string>
{
}
