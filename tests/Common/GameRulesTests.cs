using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using common.dto.game;
using common.logic.game;
using Newtonsoft.Json;
using Xunit;

// Game rules of src/common/logic/game that the client runs.
public class GameRulesTests
{
    [Theory]
    [InlineData(MiniGame_RockPaperScissor.Rock, MiniGame_RockPaperScissor.Scissor, 1)]
    [InlineData(MiniGame_RockPaperScissor.Rock, MiniGame_RockPaperScissor.Paper, -1)]
    [InlineData(MiniGame_RockPaperScissor.Scissor, MiniGame_RockPaperScissor.Paper, 1)]
    [InlineData(MiniGame_RockPaperScissor.Paper, MiniGame_RockPaperScissor.Paper, 0)]
    public void MiniGameWinnerIsTheLeftHandWhenItBeatsTheRight(MiniGame_RockPaperScissor l, MiniGame_RockPaperScissor r, int expected)
    {
        Assert.Equal(expected, GameFormula.CalWinResult_Minigame(l, r));
    }

    // Option values grow from Base at the first level/grade to Max at the last.
    [Theory]
    [InlineData("character", 1, 100)]
    [InlineData("character", 40, 400)]
    [InlineData("dice", 1, 100)]
    [InlineData("dice", 20, 400)]
    [InlineData("starcard", (int)GDE_StarCardGrade.GDE_SCG_C, 100)]
    [InlineData("starcard", (int)GDE_StarCardGrade.GDE_SCG_S, 400)]
    public void OptionValueRunsFromBaseToMax(string kind, int level, int expected)
    {
        int value = kind == "character" ? GameFormula.Calculator_OptionValue_Character(100, 400, level)
                  : kind == "dice" ? GameFormula.Calculator_OptionValue_Dice(100, 400, level)
                  : GameFormula.Calculator_OptionValue_Starcard(100, 400, (GDE_StarCardGrade)level);
        Assert.Equal(expected, value);
    }

    // Tax = start money x 0.5 x rate(remaining turns) % x (halls + resorts - star card discount); turns clamp to the table.
    [Theory]
    [InlineData(4, 0, 450000)]     // 15.0 %
    [InlineData(4, 345, 375000)]   // discount point 345 takes off half a building
    [InlineData(0, 0, 492000)]     // below the table: the first slot (16.5 % -> 0.082 after float rounding)
    [InlineData(40, 0, 42000)]     // above the table: the last slot (1.5 %)
    public void TaxFollowsRemainingTurnsAndDiscount(int remainTurn, int discountPoint, long expected)
    {
        Assert.Equal(expected, GameFormula.CalMoney_Tax(2000000, 2, 1, discountPoint, remainTurn));
    }

    // Hosting pays every grade from the first up to the target; a star card's host discount of 230 halves it.
    // Taking over costs 1.5x and selling gives 0.8x of what the hall's grades cost.
    [Theory]
    [InlineData("host", GDE_ConcertHallGrade.GDE_CHG_OnAir, 0, 1.0)]
    [InlineData("host", GDE_ConcertHallGrade.GDE_CHG_SMnation, 0, 1.0)]
    [InlineData("host", GDE_ConcertHallGrade.GDE_CHG_SMnation, 77, 0.5)]
    [InlineData("takeover", GDE_ConcertHallGrade.GDE_CHG_Concert, 0, 1.5)]
    [InlineData("disposal", GDE_ConcertHallGrade.GDE_CHG_Concert, 0, 0.8)]
    public void ConcertHallPrices(string kind, GDE_ConcertHallGrade grade, long starCard, double factor)
    {
        var db = ShippedGameData.Load();
        var status = new GameStatus_NetData { GameInfo = db.FindGameInfo(2) };
        status.AllUsers.Add(new user_info { account_uid = 10 });
        status.AllUsers.Add(new user_info { account_uid = 20 });
        status.AllUsers[0].all_star_cards.Add(new star_card { id_instance = 77, options = { [GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT] = 230 } });
        status.AllBlocks[1001] = new game_status_block { id = 1001, owner_user_id = 10, current_grade = GDE_ConcertHallGrade.GDE_CHG_Concert };
        var info = status.GameInfo;
        var calc = new GameMoneyCalculator(status, db, 0);
        long sum = info.NT_OnAirPrice + (grade >= GDE_ConcertHallGrade.GDE_CHG_Concert ? info.NT_ConcertPrice : 0)
                 + (grade >= GDE_ConcertHallGrade.GDE_CHG_SMnation ? info.NT_SMNationPrice : 0);
        long price = kind == "host" ? calc.CalMoney_CH_HostPrice(10, 1001, starCard, grade)
                   : kind == "takeover" ? calc.CalMoney_CH_TakeOverPrice(20, 1001)
                   : calc.CalMoney_CH_DisposalPrice(1001);
        Assert.True(sum > 0);
        Assert.Equal((long)Math.Round(sum * factor), price);
    }

    // The server's status is merged in by user index, player and block key; a later sync replaces, never doubles.
    [Fact]
    public void GameStatusSyncsInAndOut()
    {
        var server = new game_status();
        server.global.turn_user_id = 20;
        server.all_users.Add(new user_info { account_uid = 10, name = "a" });
        server.all_players.Add(new game_status_player { user_id = 10, money = 500 });
        server.all_blocks.Add(new game_status_block { id = 2, owner_user_id = 10 });
        server.ghost_cards.Add(new star_card { id_instance = 5 });
        var status = new GameStatus_NetData();
        status.In_FromNetData(server);
        server.all_users[0] = new user_info { account_uid = 10, name = "b" };
        server.all_players[0] = new game_status_player { user_id = 10, money = 700 };
        server.all_blocks[0] = new game_status_block { id = 2, owner_user_id = 20 };
        status.In_FromNetData(server);

        Assert.Equal(20, status.Global.turn_user_id);
        Assert.Equal("b", status.GetUserInfo(10).name);
        Assert.Equal(700, status.GetPlayerStatus(10).money);
        Assert.Equal(20, status.GetBlockStatus(2).owner_user_id);
        Assert.Equal(5, status.GhostCards.Single().id_instance);

        var snapshot = new game_status();
        status.Out_ToNetData(ref snapshot);
        Assert.Equal(JsonConvert.SerializeObject(server), JsonConvert.SerializeObject(snapshot));
    }

    // Every MakeParam_X / ParseParam_X pair: what Make writes to the param list, Parse reads back.
    public static IEnumerable<object[]> Codecs() =>
        new[] { typeof(GameOperationParam), typeof(PlayerActionParam), typeof(SkillActionParam), typeof(UserSelectionParam) }
            .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name.StartsWith("MakeParam_"))
                .Select(m => new object[] { t.Name, m.Name.Substring(10) }));

    [Theory]
    [MemberData(nameof(Codecs))]
    public void ParamCodecRoundTrips(string codec, string name)
    {
        Type t = typeof(GameOperationParam).Assembly.GetType("common.logic.game." + codec);
        MethodInfo make = t.GetMethod("MakeParam_" + name), parse = t.GetMethod("ParseParam_" + name);
        int seed = 1;
        object[] sent = make.GetParameters().Select(p => Sample(p.ParameterType, ref seed)).ToArray();
        var parseParams = parse.GetParameters();
        var args = new object[parseParams.Length];
        args[0] = make.Invoke(null, sent);
        for (int i = 1; i < args.Length; i++)
            args[i] = Activator.CreateInstance(parseParams[i].ParameterType.GetElementType());
        object ret = parse.Invoke(null, args);
        object[] read = parse.ReturnType == typeof(void) ? args.Skip(1).ToArray() : new[] { ret };
        Assert.Equal(JsonConvert.SerializeObject(sent), JsonConvert.SerializeObject(read));
    }

    // Distinct values per slot; a list at top level holds two items, one inside an object (MOVEPLAYER packs only the first extra param).
    static object Sample(Type t, ref int seed, int items = 2)
    {
        if (t == typeof(long)) return (long)(seed++ * 1001);
        if (t == typeof(int)) return seed++;
        if (t == typeof(bool)) return true;
        if (t == typeof(float)) return 2f;
        if (t == typeof(UserSelectionID)) return UserSelectionID.PAYMENT_METHOD_DISPOSAL; // the one choice whose blocks are read back
        if (t.IsEnum)
        {
            var values = Enum.GetValues(t);
            return values.GetValue(seed++ % values.Length);
        }
        if (typeof(IList).IsAssignableFrom(t))
        {
            var list = (IList)Activator.CreateInstance(t);
            for (int i = 0; i < items; i++)
                list.Add(Sample(t.GetGenericArguments()[0], ref seed, 1));
            return list;
        }
        var o = RuntimeHelpers.GetUninitializedObject(t);
        foreach (var f in t.GetFields())
            f.SetValue(o, Sample(f.FieldType, ref seed, 1));
        foreach (var p in t.GetProperties().Where(p => p.CanWrite))
            p.SetValue(o, Sample(p.PropertyType, ref seed, 1));
        return o;
    }
}
