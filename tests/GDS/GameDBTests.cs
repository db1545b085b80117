using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using common;
using common.util;
using GDS_ClientReader;
using Xunit;

// Reads the shipped table files (Data/RenneRaRes/GameDB/<name>.bytes) as GameDB_Loader reads the "gamedb" assets.
public class ShippedGameData : IGameDB_Loader
{
    public static readonly string Dir = Path.Combine(TestData.RepoData(), "RenneRaRes", "GameDB");
    /// <summary>
    /// This set is static and shared by every loader, including the singleton, and it only grows.
    /// LoadTheGameData therefore holds only if every name ever asked has a shipped file. The
    /// ordinal order matches the sorted directory listing it is compared with.
    /// </summary>
    public static readonly SortedSet<string> Asked = new SortedSet<string>(StringComparer.Ordinal);
    static readonly object gate = new object();

    public bool LoadManager(GDS_ManagerReader reader, string resFile)
    {
        Asked.Add(resFile);
        string path = Path.Combine(Dir, resFile + ".bytes");
        // A missing file makes this loader report failure, so initialize fails.
        if (!File.Exists(path)) return false;
        reader.LoadDataFromMemory(File.ReadAllBytes(path));
        return true;
    }

    // The program's singleton, loaded once from the shipped files.
    public static GameDB Load()
    {
        // xUnit runs test classes from different collections in parallel, so the lock keeps
        // initialize to one caller.
        lock (gate)
        {
            if (!singleton<GameDB>.instance.initialized)
                Assert.True(singleton<GameDB>.instance.initialize(new ShippedGameData()));
            return singleton<GameDB>.instance;
        }
    }
}

public class GameDBTests
{
    [Fact]
    public void LoadTheGameData()
    {
        // A fresh GameDB is used so the whole load runs even when the singleton is already
        // initialized.
        var db = new GameDB();
        Assert.True(db.initialize(new ShippedGameData()));

        Assert.Equal(Directory.GetFiles(ShippedGameData.Dir).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal), ShippedGameData.Asked);
        Assert.Equal(50, db.FindConstance("Friend_List_Max"));
        Assert.Equal(2000000, db.FindGameInfo(2).StartMoney);
        Assert.Equal(GDE_BlockType.GDE_BT_Global_TV_Station, db.FindBlock(1006).BlockType);
        Assert.Equal(400000, db.GetConcertHall_UpgradePrice(1001, 2, GDE_ConcertHallGrade.GDE_CHG_SMnation));
        Assert.Equal("Character_1", db.FindCharacter(1).Name);
        Assert.Equal(1, db.FindCharacterRandomAni(1).ID);
        Assert.Equal("Dice_1", db.FindDice(1).Name);
        Assert.Equal(1, db.FindStarCard(1).AbilityID);
        Assert.Equal(3, db.CalculateAccountLv(300));
        Assert.Equal("map_3", db.DB_InGameBG.DataList[3].BG_Img);
    }

    [Fact]
    public void LookUpOfAMissingIdFindsNothing()
    {
        GameDB db = ShippedGameData.Load();

        Assert.Null(db.FindCharacter(999));
        Assert.Equal(-1, db.FindConstance("NoSuchKey"));
        // Unlike FindCharacter, a missing country id still yields an entry, the one with ID 910.
        Assert.Equal(910, db.FindCountry(999).ID);
    }

    [Theory]
    [InlineData(5097, 1, typeof(NotMatchedDataTypeException))]
    [InlineData(5098, 0, typeof(NotMatchedVersionException))]
    public void ReaderRejectsWrongHeader(short tag, short version, Type expected)
    {
        // The header is a 2-byte tag at offset 0 and a 2-byte version at offset 2, in
        // BitConverter's byte order. The rest is zero. Both readers reject the same bytes with the
        // same exception.
        var bytes = new byte[8];
        BitConverter.GetBytes(tag).CopyTo(bytes, 0);
        BitConverter.GetBytes(version).CopyTo(bytes, 2);

        Assert.Throws(expected, () => new GDS_DiceMgr().LoadDataFromMemory(bytes));
        Assert.Throws(expected, () => new GDS_ConstanceMgr().LoadDataFromMemory(bytes));
    }
}
