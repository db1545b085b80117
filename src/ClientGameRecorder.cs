using System.Collections.Generic;

using common.protocol;
using common.logic.game;


using MsgPack;
using MsgPack.Serialization;

using common.dto.game;


/// <summary>
/// Records a live match for replay: every game operation with its time since the start, a status
/// snapshot before every 10th operation and a readable log, in the Record folder when there is one;
/// the files are saved when the game result arrives.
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

    protected bool                  IsRecording = false;

    public void SetStartGame()
    {
        IsRecording = System.IO.Directory.Exists(ClientGameRecodingData.BaseDir);
        NextFrameNo = 0;
        RecordStartTime = UnityEngine.Time.time;
        if (IsRecording)
            RecordData.ClearAllRecodingData();
    }
    public void AddGameRecodingData(GameOperationID OptID, List<long> Params)
    {
        if (IsRecording == false)
            return;

        // The snapshot is the status before this operation, so a replay can start from it.
        if (NextFrameNo % 10 == 0)
            RecordData.AddNewFrameSnaphot(GM.GameStatus);

        ClientGameRecodingData.RecData Data = new ClientGameRecodingData.RecData();
        Data.FrameNo = NextFrameNo++;
        Data.RecTime = UnityEngine.Time.time - RecordStartTime;
        Data.OptID = OptID;
        Data.OptParams.AddRange(Params);
        RecordData.AllRecordDatas.Add(Data);
        RecordData.WriteLog(OptID, Params);

        if (OptID == GameOperationID.ENDGAME_RESULT)
            SaveRecodingData();
    }
    public void SaveRecodingData()
    {
        RecordData.SaveAllRecodingData();
        RecordData.SaveAllFrameSnapshots();
    }

}
