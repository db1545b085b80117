/*
 * Runs an operation on a timer. Begin parses the parameters and zeroes curtime. Update adds frame
 * time, applies the status once curtime passes delay_time_start, and returns false once curtime
 * passes delay_time_start plus delay_time_end.
 */
using common.logic.game;
using protocol.game;
using System.Collections.Generic;

using game = common.logic.game;

public class ClientGameOperationBase_OneShot : ClientGameOperationBase
{
    protected float delay_time_start;
    protected float delay_time_end;

    protected float curtime;

    public ClientGameOperationBase_OneShot(GameOperationID ID, float delay_time_start = 0, float delay_time_end = 0)
        : base(ID)
    {
        this.delay_time_start = delay_time_start;
        this.delay_time_end = delay_time_end;
    }

    public override void Begin(List<long> Params)
    {
        base.Begin(Params);
        ParseParam(Params);
        curtime = 0f;
    }

    public override bool Update()
    {
        curtime += UnityEngine.Time.deltaTime;

        if (IsDoneApplyStatus == false)
        {
            if (curtime > delay_time_start)
                ApplyStatus();
        }
        else
        {
            // With delays of 0.5 and 1.0, the status applies on the first frame past 0.5 s and the
            // operation ends on the first frame past 1.5 s.
            if (curtime > (delay_time_start + delay_time_end))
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
}
