/*
 * Holds the in-game data objects of a match and converts them to and from the protocol types in
 * common.dto. Each class pairs a copy constructor with export_to_protocol, which builds a fresh
 * protocol object, and import_from_protocol, which fills this object from one. game_status hands
 * off to the same methods on user_info, star_card and its other element types, so a whole game
 * state converts in one call. option_extension keeps option tables as enum-to-int dictionaries
 * that sum repeated options, filled from GameDB records scaled through GameFormula by level or
 * grade. Enum fields go over the wire as int and are cast back on import.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace common.dto.game
{
	//▲▲▲

	public class game_status
	{
		/// <summary>
		/// The five collections make up the game snapshot: users, global state, players, blocks and
		/// the ghost card list.
		/// </summary>
		public List<user_info> all_users = new List<user_info>();
		public game_status_global global = new game_status_global();
		public List<game_status_player> all_players = new List<game_status_player>();
		public List<game_status_block> all_blocks = new List<game_status_block>();
		public List<star_card> ghost_cards = new List<star_card>();

		//▽▽▽
		public game_status() { }
		/// <summary>
		/// Each list is copied into a new list, so adding or removing entries on the copy leaves
		/// value untouched. The elements are the same references, though, so a user_info or
		/// star_card changed through the copy also changes in value. global is copied through
		/// game_status_global's own copy constructor.
		/// </summary>
		public game_status(game_status value)
		{
			all_users = new List<user_info>(value.all_users);
			global = new game_status_global(value.global);
			all_players = new List<game_status_player>(value.all_players);
			all_blocks = new List<game_status_block>(value.all_blocks);
            ghost_cards = new List<star_card>(value.ghost_cards);
		}

		//▽▽▽
		public common.dto.game_status export_to_protocol()
		{
			// Each protocol list is built by exporting element by element, so the result holds
			// only new protocol objects. An empty list exports as an empty protocol list.
			common.dto.game_status new_object = new common.dto.game_status();
			new_object.all_users.AddRange(all_users.Select(e => e.export_to_protocol()).ToList());
			new_object.global = global.export_to_protocol();
			new_object.all_players.AddRange(all_players.Select(e => e.export_to_protocol()).ToList());
			new_object.all_blocks.AddRange(all_blocks.Select(e => e.export_to_protocol()).ToList());
			new_object.ghost_cards.AddRange(ghost_cards.Select(e => e.export_to_protocol()).ToList());
			return new_object;
		}

		public game_status(common.dto.game_status from)
		{
			import_from_protocol(from);
		}

		public void import_from_protocol(common.dto.game_status from)
		{
			// AddRange appends rather than replaces, so importing into an object that already
			// holds users, players, blocks or ghost cards keeps the old entries, while global
			// alone is overwritten. For example, an instance with 2 users imported from a protocol
			// object with 4 ends up with 6. Through the protocol constructor the lists start
			// empty, so there they end up as exact copies.
			all_users.AddRange(from.all_users.Select(e => new user_info(e)).ToList());
			global = new game_status_global(from.global);
			all_players.AddRange(from.all_players.Select(e => new game_status_player(e)).ToList());
			all_blocks.AddRange(from.all_blocks.Select(e => new game_status_block(e)).ToList());
			ghost_cards.AddRange(from.ghost_cards.Select(e => new star_card(e)).ToList());
		}
	}


	/// <summary>
	/// Records one match assignment: the game server endpoint, game info id and mode, the party
	/// flag, each matched account with its team colour, and timestamps and snapshot strings for
	/// logging.
	/// </summary>
	public class match_info
	{
		//매칭된 서버
		public long uid { get; set; }
		public string ip { get; set; }
		public ushort port { get; set; }

		public int gameinfo_id { get; set; }
		public GDE_GameMode game_mode { get; set; }
		public bool is_party_match { get; set; }
		
		//매칭된 유저
		public List<KeyValuePair<long, GDE_TeamColor>> user_list = new List<KeyValuePair<long, GDE_TeamColor>>();

		//로깅정보
		public DateTime matched_time = DateTime.MinValue;
		/// <summary>
		/// DateTime is a value type, so the unset state is DateTime.MinValue rather than null, and
		/// the strings start empty rather than null.
		/// </summary>
		public DateTime end_time = DateTime.MinValue;
		public string start_snapshot = string.Empty;
		public string result_snapshot = string.Empty;
		public string game_analytics = string.Empty;

		//▽▽▽ 코드로가 아닌 일반 데이터 계약으로 사용할 경우 생성자가 필수입니다. ▽▽▽
		public match_info() { }
		public match_info(match_info value)
		{
			uid = value.uid;
			ip = value.ip;
			port = value.port;
			gameinfo_id = value.gameinfo_id;
			game_mode = value.game_mode;
			is_party_match = value.is_party_match;
			// KeyValuePair is a struct, so the new list holds its own entries and nothing in
			// user_list is shared with value.
			user_list = new List<KeyValuePair<long, GDE_TeamColor>>(value.user_list);
			matched_time = value.matched_time;
			end_time = value.end_time;
			start_snapshot = value.start_snapshot;
			result_snapshot = value.result_snapshot;
			game_analytics = value.game_analytics;
		}

		//▽▽▽
		public override string ToString()
		{
			// The header gives the user count, then each entry is appended through KeyValuePair's
			// own formatting as "[key, value]", so account 1001 prints as account_uid[[1001, ...]]
			// with the team colour name after the comma. end_time and the snapshot strings are not
			// printed.
			string log = $"match_info | uid[{uid}] ip[{ip}] port[{port}] gameinfo_id[{gameinfo_id}] matched_time[{matched_time}] user_count[{user_list.Count}] | ";
			user_list.ForEach(e => { log += $" account_uid[{e}] "; });
			return log;
		}
	}


	/// <summary>
	/// The struct and IConvertible constraint admits enums and primitive value types for T, but not
	/// classes.
	/// </summary>
	public class option_value_pair<T> where T : struct, IConvertible
	{
		public T option { get; set; }
		public int value { get; set; }
	}

	public static class option_extension
	{
		/// <summary>
		/// Values accumulate rather than overwrite: with key at 5, AddOption(key, 3) leaves 8, and
		/// a missing key is inserted at 3. A negative value subtracts the same way.
		/// </summary>
		public static void AddOption(this Dictionary<GDE_Option, int> Options, GDE_Option key, int value)
		{
			if (Options.ContainsKey(key))
				Options[key] += value;//이미 존재한다면 더합니다
			else
				Options.Add(key, value);//아니면 추가합니다
		}

		/// <summary>
		/// A missing key reads as 0 instead of throwing KeyNotFoundException.
		/// </summary>
		public static int GetOptionValue(this Dictionary<GDE_Option, int> Options, GDE_Option key)
		{
			if (Options.ContainsKey(key))
				return Options[key];
			else
				return 0;
		}

		//GameDB에 있는 Character 데이터로 그 캐릭터의 옵션값들을 셋팅해줍니다.
		public static void SetFromCharacter(this Dictionary<GDE_Option, int> Options, GDS_ClientDefine.GDS_CharacterAbility DBAbility, int Lv)
		{
			// GameDB fills the list through the ref parameter with the base/max pair of each
			// option the character ability defines.
			List<GameDB.OptionValue> OptionValueList = new List<GameDB.OptionValue>();
			GameDB.GetAllOptionValue_FromCharacter(DBAbility, ref OptionValueList);

			for(int i = 0; i < OptionValueList.Count; ++i)
			{
				GDE_Option option = OptionValueList[i].option;
				// GameFormula turns each base/max pair into the value at level Lv. AddOption then
				// sums it in, so an option listed twice, or already present in the dictionary,
				// accumulates rather than being replaced.
				int value = logic.game.GameFormula.Calculator_OptionValue_Character(OptionValueList[i].value_base , OptionValueList[i].value_max, Lv);

				Options.AddOption(option, value);
			}
		}

		//GameDB에 있는 Dice 데이터로 그 주사위의 옵션값들을 셋팅해줍니다.
		public static void SetFromTourDice(this Dictionary<GDE_Option, int> Options, GDS_ClientDefine.GDS_Dice DBDice, int Lv)
		{
			// Same flow as SetFromCharacter, but it reads the dice record and uses the dice
			// formula, again adding onto whatever the dictionary already holds.
			List<GameDB.OptionValue> OptionValueList = new List<GameDB.OptionValue>();
			GameDB.GetAllOptionValue_FromDice(DBDice, ref OptionValueList);

			for(int i = 0; i < OptionValueList.Count; ++i)
			{
				GDE_Option option = OptionValueList[i].option;
				int value = logic.game.GameFormula.Calculator_OptionValue_Dice(OptionValueList[i].value_base , OptionValueList[i].value_max, Lv);

				Options.AddOption(option, value);
			}
		}

		/// <summary>
		/// Uses the same summing rule as AddOption, for star card options.
		/// </summary>
		public static void AddStarCardOption(this Dictionary<GDE_StarCardOption, int> StarCardOptions, GDE_StarCardOption key, int value)
		{
			if (StarCardOptions.ContainsKey(key))
				StarCardOptions[key] += value;//이미 존재한다면 더합니다
			else
				StarCardOptions.Add(key, value);//아니면 추가합니다
		}

		public static int GetStarCardOptionValue(this Dictionary<GDE_StarCardOption, int> StarCardOptions, GDE_StarCardOption key)
		{
			if (StarCardOptions.ContainsKey(key))
				return StarCardOptions[key];
			else
				return 0;
		}

		//GameDB에 있는 StarCard 데이터로 그 스타카드의 옵션값들을 셋팅해줍니다.
		public static void SetFromStarCard(this Dictionary<GDE_StarCardOption, int> StarCardOptions, GDS_ClientDefine.GDS_StarCardAbility DBAbility, GDE_StarCardGrade Grade)
		{
			List<GameDB.StarCardOptionValue> OptionValueList = new List<GameDB.StarCardOptionValue>();
			GameDB.GetAllOptionValue_FromStarCard(DBAbility, ref OptionValueList);

			for(int i = 0; i < OptionValueList.Count; ++i)
			{
				GDE_StarCardOption option = OptionValueList[i].option;
				// Values scale by Grade instead of a level and accumulate through
				// AddStarCardOption, so calling this twice on one dictionary adds each option a
				// second time.
				int value = logic.game.GameFormula.Calculator_OptionValue_Starcard(OptionValueList[i].value_base , OptionValueList[i].value_max, Grade);

				StarCardOptions.AddStarCardOption(option, value);
			}
		}
	}

	public class star_card
	{
		public long id_instance { get; set; }
		public int id_db { get; set; }
		public GDE_StarCardGrade grade { get; set; }

		public Dictionary<GDE_StarCardOption, int> options = new Dictionary<GDE_StarCardOption, int>();

		public int remain_cool_turn_active_skill { get; set; }

		//▽▽▽ 코드로가 아닌 일반 데이터 계약으로 사용할 경우 생성자가 필수입니다. ▽▽▽
		public star_card() { }
		/// <summary>
		/// Keys are enums and values are ints, so the new dictionary is fully independent of
		/// value's.
		/// </summary>
		public star_card(star_card value)
		{
			id_instance = value.id_instance;
			id_db = value.id_db;
			grade = value.grade;
			options = new Dictionary<GDE_StarCardOption, int>(value.options);
			remain_cool_turn_active_skill = value.remain_cool_turn_active_skill;
		}

		//▽▽▽
		public common.dto.star_card export_to_protocol()
		{
			common.dto.star_card new_object = new common.dto.star_card();
			new_object.id_instance = id_instance;
			new_object.id_db = id_db;
			new_object.grade = (int)grade;
			// grade and the option keys go out as int. The dictionary is flattened into a list
			// whose order follows the dictionary's enumeration.
			new_object.options.AddRange(options.Select(kvp => new common.dto.star_card._element_options { option = (int)kvp.Key, value = kvp.Value }).ToList());
			new_object.remain_cool_turn_active_skill = remain_cool_turn_active_skill;
			return new_object;
		}

		public star_card(common.dto.star_card from)
		{
			import_from_protocol(from);
		}

		//단순대입
		public void import_from_protocol(common.dto.star_card from)
		{
			id_instance = from.id_instance;
			id_db = from.id_db;
			grade = (GDE_StarCardGrade)from.grade;

			// options is replaced, not merged. ToDictionary throws ArgumentException if the
			// protocol list carries the same option twice, so each option must appear at most
			// once.
			options = from.options.ToDictionary(t => (GDE_StarCardOption)t.option, t => t.value);

			remain_cool_turn_active_skill = from.remain_cool_turn_active_skill;
		}
	}

	/// <summary>
	/// Per-user game data: account and ranking figures, the chosen character and dice with their
	/// option tables, star cards and deck buffs, real-user and auto-play flags, losing-streak
	/// reward state, buff percentages and challenge mode counters.
	/// </summary>
	public class user_info
	{
		public long account_uid { get; set; }
		public int account_exp { get; set; }
		public string name { get; set; }
		public int mcc_code { get; set; }
		public int curr_rank { get; set; }
		public int win_count { get; set; }
		public int star_point { get; set; }
		public int club_uid { get; set; }
		public GDE_TeamColor team_color { get; set; }
		public bool bankruptcy { get; set; }
		public long poly { get; set; }
		public int character_id { get; set; }
		public bool buying_voice { get; set; }
		public Dictionary<GDE_Option, int> character_options = new Dictionary<GDE_Option, int>();
		public List<char_item> character_item = new List<char_item>();
		public int dice_id { get; set; }
		public int dice_lvl { get; set; }
		public Dictionary<GDE_Option, int> dice_options = new Dictionary<GDE_Option, int>();
		public List<star_card> all_star_cards = new List<star_card>();
		public List<int> deck_buff_list = new List<int>();
		public int starcard_back_id { get; set; }

		public bool is_real_user { get; set; }
		public bool is_auto_play { get; set; }

		//연패 보상 횟수
		public int lose_reward_count { get; set; }
		//최근 연패 보상 날짜
		public string last_lose_reward_date { get; set; }

		//경험치 버프 퍼센트
		public int exp_buff_percent { get; set; }
		//골드 버프 퍼센트
		public int gold_buff_percent { get; set; }

		//도약 모드 진행 상태(세이브되어있던 도약 모드 상태)
		public bool challenge_mode_activated { get; set; }
		//도약 모드 플레이 카운트
		public int challenge_mode_play_count { get; set; }
		//도약 모드 승리 카운트
		public int challenge_mode_win_count { get; set; }
		//도약 모드 패배 카운트
		public int challenge_mode_lose_count { get; set; }

		#region 프로토콜 관련 클래스 생성자 및 Export, import 메소드
		//▽▽▽ 코드로가 아닌 일반 데이터 계약으로 사용할 경우 생성자가 필수입니다. ▽▽▽
		public user_info() { }
		public user_info(user_info value)
		{
			account_uid = value.account_uid;
			account_exp = value.account_exp;
			name = value.name;
			mcc_code = value.mcc_code;
			curr_rank = value.curr_rank;
			win_count = value.win_count;
			star_point = value.star_point;
			club_uid = value.club_uid;
			team_color = value.team_color;
			bankruptcy = value.bankruptcy;
			poly = value.poly;
			character_id = value.character_id;
			buying_voice = value.buying_voice;
			// Dictionaries and lists become new containers, so membership changes on the copy stay
			// local. The star_card objects in all_star_cards are shared with value.
			character_options = new Dictionary<GDE_Option, int>(value.character_options);
			character_item = new List<char_item>(value.character_item);
			dice_id = value.dice_id;
			dice_lvl = value.dice_lvl;
			dice_options = new Dictionary<GDE_Option, int>(value.dice_options);
			all_star_cards = new List<star_card>(value.all_star_cards);
			deck_buff_list = new List<int>(value.deck_buff_list);
			starcard_back_id = value.starcard_back_id;

			is_real_user = value.is_real_user;
			is_auto_play = value.is_auto_play;

			lose_reward_count = value.lose_reward_count;
			last_lose_reward_date = value.last_lose_reward_date;

			exp_buff_percent = value.exp_buff_percent;
			gold_buff_percent = value.gold_buff_percent;

			challenge_mode_activated = value.challenge_mode_activated;
			challenge_mode_play_count = value.challenge_mode_play_count;
			challenge_mode_win_count = value.challenge_mode_win_count;
			challenge_mode_lose_count = value.challenge_mode_lose_count;
		}

		//▽▽▽
		public common.dto.user_info export_to_protocol()
		{
			common.dto.user_info new_object = new common.dto.user_info();
			new_object.account_uid = account_uid;
			new_object.account_exp = account_exp;
			new_object.all_star_cards.AddRange(all_star_cards.Select(e => e.export_to_protocol()).ToList());
			new_object.bankruptcy = bankruptcy;
			new_object.character_id = character_id;
			new_object.buying_voice = buying_voice;
			new_object.character_item.AddRange(character_item.Select(e => e.export_to_protocol()));
			// Both option dictionaries go out as lists of pair_option_value with each enum key
			// cast to int, and team_color goes out as its int value.
			new_object.character_options.AddRange(character_options.Select(kvp => new pair_option_value { option = (int)kvp.Key, value = kvp.Value }).ToList());
			new_object.deck_buff_list.AddRange(deck_buff_list);
			new_object.dice_id = dice_id;
			new_object.dice_lvl = dice_lvl;
			new_object.dice_options.AddRange(dice_options.Select(kvp => new pair_option_value { option = (int)kvp.Key, value = kvp.Value }).ToList());
			new_object.is_auto_play = is_auto_play;
			new_object.is_real_user = is_real_user;
			new_object.mcc_code = mcc_code;
			new_object.name = name;
			new_object.poly = poly;
			new_object.starcard_back_id = starcard_back_id;
			new_object.star_point = star_point;
			new_object.team_color = (int)team_color;
			new_object.win_count = win_count;
			new_object.curr_rank = curr_rank;
			new_object.lose_reward_count = lose_reward_count;
			new_object.last_lose_reward_date = last_lose_reward_date;
			new_object.exp_buff_percent = exp_buff_percent;
			new_object.gold_buff_percent = gold_buff_percent;
			new_object.challenge_mode_activated = challenge_mode_activated;
			new_object.challenge_mode_play_count = challenge_mode_play_count;
			new_object.challenge_mode_win_count = challenge_mode_win_count;
			new_object.challenge_mode_lose_count = challenge_mode_lose_count;
			return new_object;
		}

		public user_info(common.dto.user_info from)
		{
			import_from_protocol(from);
		}

		//단순대입
		public void import_from_protocol(common.dto.user_info from)
		{
			account_uid = from.account_uid;
			account_exp = from.account_exp;
			// The three lists (star cards, items, deck buffs) are appended to, while both option
			// dictionaries are replaced outright. Importing into a non-empty object therefore
			// keeps the old cards but only the new options. A repeated option in either protocol
			// list makes ToDictionary throw.
			all_star_cards.AddRange(from.all_star_cards.Select(e => new star_card(e)).ToList());
			bankruptcy = from.bankruptcy;
			character_id = from.character_id;
			buying_voice = from.buying_voice;
			character_item.AddRange(from.character_item.Select(e => new char_item(e)));
			character_options = from.character_options.ToDictionary(t => (GDE_Option)t.option, t => t.value);
			deck_buff_list.AddRange(from.deck_buff_list);
			dice_id = from.dice_id;
			dice_lvl = from.dice_lvl;
			dice_options = from.dice_options.ToDictionary(t => (GDE_Option)t.option, t => t.value);
			is_auto_play = from.is_auto_play;
			is_real_user = from.is_real_user;
			mcc_code = from.mcc_code;
			name = from.name;
			poly = from.poly;
			starcard_back_id = from.starcard_back_id;
			star_point = from.star_point;
			team_color = (GDE_TeamColor)from.team_color;
			win_count = from.win_count;
			curr_rank = from.curr_rank;
			lose_reward_count = from.lose_reward_count;
			last_lose_reward_date = from.last_lose_reward_date;
			exp_buff_percent = from.exp_buff_percent;
			gold_buff_percent = from.gold_buff_percent;
			challenge_mode_activated = from.challenge_mode_activated;
			challenge_mode_play_count = from.challenge_mode_play_count;
			challenge_mode_win_count = from.challenge_mode_win_count;
			challenge_mode_lose_count = from.challenge_mode_lose_count;
		}
		#endregion
	}

	public static class user_info_extensions
	{
		//일반 데이터 계약은 별도의 인터페이스가 없기 때문에 리스트 컨테이너에 클래스에 포인트 존재하여도 루프를 돌며 직접 호출해줌.
		public static List<common.dto.user_info> export_to_protocol(this List<user_info> list)
		{
			// Exports each user in order into a new list, so an empty list gives an empty list.
			return list.Select(e => e.export_to_protocol()).ToList();
		}
	}	

}
