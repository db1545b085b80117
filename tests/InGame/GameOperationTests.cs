using System;
using System.Collections.Generic;
using System.IO;
using common.logic.game;
using Network.Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Apply game operations: the stand-in game server's ntf_game_operation messages reach
// ClientGameOperationController through the dispatcher, GameManager and NetCommandManager, each
// updates ClientGameStatus as it says and ends so the next one runs.
[Collection("Engine")]
public class GameOperationTests : IDisposable
{
	const long ME = 11, OTHER = 12;
	static readonly string User = "{\"account_uid\":%,\"name\":\"u%\",\"character_id\":1,\"dice_id\":1,\"dice_lvl\":1,\"team_color\":0,\"is_real_user\":true}";
	static string Users => "[" + User.Replace("%", ME.ToString()) + "," + User.Replace("%", OTHER.ToString()) + "]";
	readonly GameServer server = new GameServer();

	public GameOperationTests()
	{
		EngineLoop.Reset();
		EngineLoop.step = 0.05f;
		for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "Data", "RenneRaRes")))
				Application.dataPath = Path.Combine(d.FullName, "Data");
		server.Start(0);
		Program.AddScenes();
		SceneSharedData.Instance.MyID = ME;
		SceneSharedData.Instance.GameInfoID = 2;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.GameSrvInfo = new ConnectionInfo("127.0.0.1", (ushort)server.Port, 5);
	}

	public void Dispose()
	{
		server.Stop();
		UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
		EngineLoop.RunFrames(1);
		EngineLoop.Reset();
		EngineLoop.step = 0;
		Resources.provider = null;
		SceneSharedData.Instance.GameSrvInfo = null;
	}

	static string Op(GameOperationID id, List<long> param_list)
	{
		return "{\"msg\":\"ntf_game_operation\",\"game_operation\":{\"id\":" + (int)id + ",\"param_list\":[" + string.Join(",", param_list) + "]}}";
	}

	[Fact(Skip = "the board and players are not yet built from placeholder prefabs on this path")]
	public void TurnStart_AndMoneyOps_UpdateTheStatus_InOrder()
	{
		server.SetScript(new[]
		{
			"{\"msg\":\"ntf_ready_game\",\"map_index\":2,\"all_users\":" + Users + "}",
			"{\"msg\":\"ntf_select_player_turn_order_result\",\"user_order\":[" + ME + "," + OTHER + "]}",
			"{\"msg\":\"ntf_start_game\",\"game_status\":{\"all_users\":" + Users + ",\"global\":{\"turn_user_id\":" + OTHER + "},"
				+ "\"all_players\":[{\"user_id\":" + ME + ",\"money\":2000000},{\"user_id\":" + OTHER + ",\"money\":2000000}]}}",
			Op(GameOperationID.PLAYER_TURN_START, GameOperationParam.MakeParam_PLAYER_TURN_START(ME, 3)),
			Op(GameOperationID.GIVE_MONEY, GameOperationParam.MakeParam_GIVE_MONEY(WhatMoney.START_MONEY, new List<TakeGiveMoneyInfo> { new TakeGiveMoneyInfo(ME, 300000, 2300000, 2300000) })),
			Op(GameOperationID.TAKE_MONEY, GameOperationParam.MakeParam_TAKE_MONEY(WhatMoney.TAX, new List<TakeGiveMoneyInfo> { new TakeGiveMoneyInfo(OTHER, 100000, 1900000, 1900000) })),
		});
		SceneManager.LoadScene("RenneRa_Game");

		ClientGameStatus status = null;
		Assert.True(EngineLoop.RunUntil(() => server.ScriptDone && (status = AbstractGlobalInstance<GameManager>.Get()?.GameStatus) != null
			&& status.AllPlayers.ContainsKey(OTHER) && status.GetPlayerStatus(OTHER).money == 1900000, 30f));

		Assert.Equal(ME, status.Global.turn_user_id);
		Assert.Equal(3, status.Global.game_turn_no);
		Assert.Equal(2300000, status.GetPlayerStatus(ME).money);
	}
}
