using System.Collections.Generic;

using common.protocol;
using common.logic.game;


using MsgPack;
using MsgPack.Serialization;

using common.dto.game;


/// <summary>
/// Recorder entry points; the shown methods have empty bodies.
/// </summary>
public class ClientGameRecorder
{
    protected GameManager           GM;

    /// <summary>
    /// Next recorded frame number and the time recording started.
    /// </summary>
    protected int                   NextFrameNo = 0;
    protected float                 RecordStartTime = 0;

    protected ClientGameRecodingData RecordData = new ClientGameRecodingData();

    public ClientGameRecorder(GameManager GM)
    {
        this.GM = GM;
    }

    public void SetStartGame()
    {
    }
    public void AddGameRecodingData(GameOperationID OptID, List<long> Params)
    {
    }
    public void SaveRecodingData()
    {
    }

}
