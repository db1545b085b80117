using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The board a match and the tutorial play on: each map name GameController asks for loads, through
// ResourceMgr and MapInfoXml, the ring of blocks 1000..1027 that the game data holds, with the one
// start, studio, award, airplane, tax and TV-station block GameMapManager looks up.
[Collection("Engine")]
public class MapDataTests
{
	[Fact]
	public void EveryMapName_LoadsTheBoardOfTheGameData()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		Application.dataPath = TestData.RepoData();
		if (!common.log.isinitialized())
			common.log.initialize(new Core.Logger());
		if (!common.util.singleton<common.GameDB>.instance.initialized)
			Assert.True(common.util.singleton<common.GameDB>.instance.initialize(new GameDB_Loader()));

		foreach (string map in new[] { "map_1", "map_2", "map_3" })
		{
			MapInfo info = new MapInfo();
			Assert.True(MapInfoXml.LoadMapInfo(map, ref info));

			Assert.Equal(Enumerable.Range(1000, 28), info.Blocks.Select(b => b.BlockID));
			var types = info.Blocks.Select(b => common.util.singleton<common.GameDB>.instance.FindBlock(b.BlockID).BlockType).ToList();
			foreach (GDE_BlockType t in new[] { GDE_BlockType.GDE_BT_StartPos, GDE_BlockType.GDE_BT_Studio, GDE_BlockType.GDE_BT_Award,
				GDE_BlockType.GDE_BT_Airplane, GDE_BlockType.GDE_BT_Tax, GDE_BlockType.GDE_BT_Global_TV_Station })
				Assert.Single(types, t);
			Assert.Equal(7, info.MapObjects.Count);
		}
	}
}
