/*
 * Holds a match recording: the list of recorded operations and the status snapshots, with their
 * files in the Record folder. A recorder appends to both lists and saves them as one JSON file of
 * operations plus one MessagePack file per snapshot. A replay loads the JSON first, because the
 * number of snapshot files to read is worked out from the operation count. A readable line per
 * operation also goes to a text log.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using MsgPack;
using MsgPack.Serialization;

using common;
using common.util;
using common.protocol;
using static common.protocol.g2c;
using common.logic.game;

using LitJson;

using common.dto.game;

public class ClientGameRecodingData
{
    /// <summary>
    /// Opened on the first WriteLog call and kept open for later lines.
    /// </summary>
    protected StreamWriter          LogWriter = null;

	/// <summary>
	/// One recorded operation: its sequence number, its time in seconds since recording started,
	/// its ID and its raw parameters. It is written to and read from the JSON file under the same
	/// property names.
	/// </summary>
	public class RecData
	{
		public int                      FrameNo;
		public float                    RecTime;
		public GameOperationID          OptID;
		public List<long>               OptParams = new List<long>();

        public void WriteObject(JsonWriter writer)
        {
            writer.WriteObjectStart();

                writer.WritePropertyName("FrameNo");
                writer.Write(FrameNo);
                writer.WritePropertyName("RecTime");
                // Widened to double for the JSON writer; SetData converts it back to float.
                writer.Write((double)RecTime);
                writer.WritePropertyName("OptID");
                writer.Write((int)OptID);
                writer.WritePropertyName("OptParams");
                
                writer.WriteArrayStart();
                for (int i = 0; i < OptParams.Count; ++i)
                    writer.Write(OptParams[i]);
                writer.WriteArrayEnd();
            writer.WriteObjectEnd();
        }

        public void SetData(JsonData Data)
        {
            // Each value is read through its string form, so a number parses the same way whether
            // LitJson holds it as int, long or double.
            FrameNo = Convert.ToInt32(Data["FrameNo"].ToString());
            RecTime = Convert.ToSingle(Data["RecTime"].ToString());
            OptID = (GameOperationID)Convert.ToInt32(Data["OptID"].ToString());

            int OptParamsCount = Data["OptParams"].Count;
            for (int i = 0; i < OptParamsCount; ++i)
            {
                long InParam = Convert.ToInt64(Data["OptParams"][i].ToString());
                // Parameters are appended, so SetData expects a fresh RecData, as
                // LoadAllRecodingData supplies.
                OptParams.Add(InParam);
            }
        }
	}
	/// <summary>
	/// Operations in recorded order; the replay player treats index 0 as the next to play and
	/// removes entries as it goes.
	/// </summary>
	public List<RecData> AllRecordDatas = new List<RecData>();
    /// <summary>
    /// Entry i is the status taken before operation i*10; for example, entry 2 was taken before
    /// operation 20.
    /// </summary>
    public List<game_status> FrameSnapShots = new List<game_status>();

    public ClientGameRecodingData()
    {
    }
    public void AddNewFrameSnaphot(ClientGameStatus status)
    {
        game_status NewSnapshot = new game_status();
        // The global part is created up front, before Out_ToNetData fills the snapshot from the
        // client status.
        NewSnapshot.global = new game_status_global();
        status.Out_ToNetData(ref NewSnapshot);

        FrameSnapShots.Add(NewSnapshot);
    }

    public void WriteLog(GameOperationID OptID, List<long> Params)
    {
        if (LogWriter == null)
            LogWriter = File.CreateText(BaseDir + "GameLog.txt");

        string OutMsg = GameOperationParam.GetGameOperationParamString(OptID, Params);

        LogWriter.WriteLine(string.Format("{0} : [{1}]", OptID.ToString(), OutMsg));
        // Flushed after every line so the file stays current even while the writer stays open.
        LogWriter.Flush();
    }
    public void ClearAllRecodingData()
    {
        // Deletes the previous recording's snapshot and operation files. The text log matches
        // neither pattern; File.CreateText replaces it when a new log writer opens it.
        String[] SnapshotFiles = Directory.GetFiles(BaseDir, "*.snapshot");
        for (int i = 0; i < SnapshotFiles.Length; ++i)
            File.Delete(SnapshotFiles[i]);

        String[] OperationFiles = Directory.GetFiles(BaseDir, "*.json");
        for (int i = 0; i < OperationFiles.Length; ++i)
            File.Delete(OperationFiles[i]);
    }

    /// <summary>
    /// The Record folder sits next to the project's data folder; file calls fail if it does not
    /// exist, so the recorder records only where it exists.
    /// </summary>
    public static readonly String BaseDir = Application.dataPath + "/../Record/";
    public void SaveAllRecodingData()
    {      
        String SaveFile = BaseDir + "GameOperations.json";

        var sb = new System.Text.StringBuilder();
        var writer = new JsonWriter(sb);
        writer.PrettyPrint = true;

        writer.WriteObjectStart();
            // Export GameMapInfo
        writer.WritePropertyName("GameMapID");
                  writer.Write( AbstractGlobalInstance<GameManager>.Get().GameStatus.GameInfo.ID );

        writer.WritePropertyName("MyID");
                  writer.Write( AbstractGlobalInstance<GameManager>.Get().MyID );

        writer.WritePropertyName("RecodingDatas");
        writer.WriteArrayStart();
        for (int i = 0; i < AllRecordDatas.Count; ++i)
            AllRecordDatas[i].WriteObject(writer);
        writer.WriteArrayEnd();

        writer.WriteObjectEnd();

        File.WriteAllText(SaveFile, sb.ToString());
    }
    public void SaveAllFrameSnapshots()
    {
        int TotalFrameCount = FrameSnapShots.Count;
        for (int i = 0; i < TotalFrameCount; ++i)
        {
            // Named by the operation number the snapshot precedes, so index 3 writes
            // Frame_30.snapshot.
            string SavePath = BaseDir + string.Format("Frame_{0}.snapshot", i * 10);
            using (FileStream stream = File.Open(SavePath, FileMode.Create))
            {
                var serializer = MessagePackSerializer.Get(typeof(game_status));
                serializer.Pack(stream, FrameSnapShots[i]);
                stream.Close();
            }
        }
    }

    public void LoadAllRecodingData()
    {
        String SaveFile = BaseDir + "GameOperations.json";
        String JsonText = File.ReadAllText(SaveFile);
        var GameOprJson = LitJson.JsonMapper.ToObject(JsonText);

        int GameMapID = Convert.ToInt32(GameOprJson["GameMapID"].ToString());
        // The map info and the player's own ID are set on the game manager from the file before
        // the operations are read.
        AbstractGlobalInstance<GameManager>.Get().GameStatus.GameInfo = singleton<GameDB>.instance.FindGameInfo(GameMapID);

        long MyID = Convert.ToInt64(GameOprJson["MyID"].ToString());
        AbstractGlobalInstance<GameManager>.Get().SetMyID(MyID);

        int RecodingCount = GameOprJson["RecodingDatas"].Count;
        for (int i = 0; i < RecodingCount; ++i)
        {
            var RecItem = GameOprJson["RecodingDatas"][i];

            RecData InRecData = new RecData();
            InRecData.SetData(RecItem);

            AllRecordDatas.Add(InRecData);
        }
    }
    public void LoadAllFrameSnapshots()
    {
        // One snapshot was taken before every 10th operation: 25 operations load Frame_0, Frame_10
        // and Frame_20.
        int TotalFrameCount = (AllRecordDatas.Count + 9) / 10;
        for (int i = 0; i < TotalFrameCount; ++i)
        {
            string LoadPath = BaseDir + String.Format("Frame_{0}.snapshot", i * 10);
            using (FileStream rstream = File.OpenRead(LoadPath))
            {
                var serializer = MessagePackSerializer.Get(typeof(game_status));
                game_status temp = serializer.Unpack(rstream) as game_status;

                FrameSnapShots.Add(temp);
                rstream.Close();

                // Flags a mismatch when the list did not hold exactly i snapshots before this one
                // was added, for example when snapshots were already loaded.
                if (FrameSnapShots.Count != i + 1)
                    common.log.error("LoadAllFrameSnapshots() ==> FrameSnapShots.count Not mached!!!");
            }
        }
    }

}
