using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common.logic.game;
using Network.Game;
using UnityEngine;
using UnityEngine.SceneManagement;

// The game scene of a two-player match (ME and OTHER) against the stand-in game server on a free port, given as
// the stage's address; the data singletons are released first (a login in an earlier test leaves lobby data).
public abstract class GameServerTests : IDisposable
{
	public const long ME = 11, OTHER = 12;
	static readonly string User = "{\"account_uid\":%,\"name\":\"u%\",\"character_id\":1,\"dice_id\":1,\"dice_lvl\":1,\"team_color\":#,\"is_real_user\":true,\"all_star_cards\":[{\"id_instance\":%01,\"id_db\":1,\"grade\":1},{\"id_instance\":%02,\"id_db\":206,\"grade\":1},{\"id_instance\":%03,\"id_db\":601,\"grade\":1}]}";
	static string Users => "[" + User.Replace("%", ME.ToString()).Replace("#", "1") + "," + User.Replace("%", OTHER.ToString()).Replace("#", "2") + "]";
	static string Player(long id, int color) => "{\"user_id\":" + id + ",\"team_color\":" + color + ",\"money\":2000000,\"current_block_id\":1000,\"current_buff\":{},\"hold_star_card\":[" + id + "01," + id + "02]}";
	protected readonly GameServer server = new GameServer();

	protected GameServerTests()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		Singleton.Data.SingletonData.ReleaseSingletons();
		EngineLoop.step = 0.05f;
		Application.dataPath = TestData.RepoData();
		server.Start(0);
		Program.AddScenes();
		SceneSharedData.Instance.MyID = ME;
		SceneSharedData.Instance.GameInfoID = 2;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.GameSrvInfo = new ConnectionInfo("127.0.0.1", (ushort)server.Port, 5);
	}

	public virtual void Dispose()
	{
		server.Stop();
		EndGameScene();
		EngineLoop.step = 0;
		Resources.provider = null;
		SceneSharedData.Instance.GameSrvInfo = null;
		SceneSharedData.Instance.IsTutorial = false;
		SceneSharedData.Instance.TutorialChapter = 0;
	}

	// The game scene ends first: its OnDestroy reaches NetProcessorManager, which must still be alive.
	internal static void EndGameScene()
	{
		UnityEngine.Object.Destroy(AbstractGlobalInstance<GameController>.Get()?.gameObject);
		EngineLoop.RunFrames(1);
		EngineLoop.Reset();
	}

	// Ready, turn order and start of the match on the board 1000..1027, _turn's turn.
	protected static string[] ReadyToStart(long _turn = ME) => new[]
	{
		"{\"msg\":\"ntf_ready_game\",\"map_index\":2,\"all_users\":" + Users + "}",
		"{\"msg\":\"ntf_select_player_turn_order_result\",\"user_order\":[" + ME + "," + OTHER + "]}",
		"{\"msg\":\"ntf_start_game\",\"game_status\":{\"all_users\":" + Users + ",\"global\":{\"turn_user_id\":" + _turn + "},\"all_blocks\":["
			+ string.Join(",", Enumerable.Range(1000, 28).Select(b => "{\"id\":" + b + ",\"current_buff\":{},\"current_passive_buff\":{}}"))
			+ "],\"all_players\":[" + Player(ME, 1) + "," + Player(OTHER, 2) + "]}}",
	};

	protected static string Op(GameOperationID id, List<long> param_list)
	{
		return "{\"msg\":\"ntf_game_operation\",\"game_operation\":{\"id\":" + (int)id + ",\"param_list\":[" + string.Join(",", param_list) + "]}}";
	}

	// Plays ReadyToStart and the script from the game scene's start; true once every line is sent and _done holds.
	protected bool Play(IEnumerable<string> script, Func<bool> _done, float seconds = 60f)
	{
		server.SetScript(ReadyToStart().Concat(script));
		SceneManager.LoadScene("RenneRa_Game");
		return EngineLoop.RunUntil(() => server.ScriptDone && AbstractGlobalInstance<GameManager>.Get()?.CurStep == GameManager.PlayStep.RUNNING
			&& _done(), seconds);
	}
}
