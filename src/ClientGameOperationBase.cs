/*
 * Base for a client-side game operation: a caller calls Begin with a parameter list, then polls
 * Update, which returns true while the operation runs (false in this base). Begin clears
 * IsDoneApplyStatus and copies the parameters into CopyParams, and ApplyStatus sets the flag again
 * through EndApplyStatus. DoingTime grows only through UpdateDoingTime and is zeroed by
 * ResetDoingTime.
 */
using System.Collections.Generic;
using common.logic.game;
using protocol.game;
using Debug = common.log;

using common.dto.game;

public class ClientGameOperationBase
{
    public ClientGameOperationBase(GameOperationID ID) { this.ID = ID; }

    protected common.dto.game.game_status check_gs;

    public float DoingTime { get; private set; }

    protected List<long> CopyParams = new List<long>();

    public GameOperationID ID { get; protected set; }
    public bool IsDoneApplyStatus { get; private set; }
    public virtual void Begin(List<long> Params)
    {
        IsDoneApplyStatus = false;

		CopyParams.Clear();
		CopyParams.AddRange(Params);
    }

    public virtual bool Update()
    { return false; }

    public virtual void Reset() { }

    protected virtual void ApplyStatus()
    {
        BeginApplyStatus();
        EndApplyStatus();
    }

    protected void BeginApplyStatus()
    {
    }

    protected void EndApplyStatus()
    {
        IsDoneApplyStatus = true;
    }

    public void UpdateDoingTime()
    {
        DoingTime += UnityEngine.Time.deltaTime;
    }

    public void ResetDoingTime()
    {
        DoingTime = 0;
    }

    public int SeqID { get; protected set; }
}
