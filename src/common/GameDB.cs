/*
 * Holds the game's static data tables in one process-wide object and answers lookups against them.
 * initialize stores an IGameDB_Loader and runs the Init_ methods in a fixed order. Each Init_
 * method hands its table managers and a resource name to the loader, and a few then build derived
 * indexes: composite emoticon ids, per-level experience ranges, a skill-by-trigger map and a
 * match-making constant map. The public Find/Get methods read the managers' DataList collections
 * or those indexes, and on a miss they return null, -1 or an empty list. The derived indexes are
 * appended to and never cleared, so lookups depend on initialize having run once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GDS_ClientReader;
using GDS_ClientDefine;
using GDE_Lib;
using GDE_Lib.Util;
using System.Security.Cryptography;
using common.util;

namespace common
{
    /// <summary>
    /// Reached through the singleton base, as FindNPCEquipStarCard does with
    /// singleton&lt;GameDB&gt;.instance, so every caller shares the same loaded tables and derived
    /// indexes.
    /// </summary>
    public class GameDB : util.singleton<GameDB>
    {
        /// <summary>
        /// Keyed by row id and loaded by Init_Challenge, the last step of initialize. Read directly
        /// by FindChallengeModeReward and by the win-count search.
        /// </summary>
        public GDS_ChallengeModeRewardMgr DB_ChallengeModeReward = new GDS_ChallengeModeRewardMgr();

        #region ClubGrade
        public GDS_ClubGradeMgr DB_ClubGrade = new GDS_ClubGradeMgr();
        public GDS_ClubAttendanceMgr DB_ClubAttendance = new GDS_ClubAttendanceMgr();
        public GDS_ClubMarkMgr DB_ClubMark = new GDS_ClubMarkMgr();
        public GDS_Club_RankingRewardMgr DB_Club_RankingReward = new GDS_Club_RankingRewardMgr();
        #endregion

        #region Collection
        public GDS_CollectionMgr DB_Collection = new GDS_CollectionMgr();
        public GDS_CollectionListMgr DB_CollectionList = new GDS_CollectionListMgr();
        public GDS_StarGroupMgr DB_StarGroup = new GDS_StarGroupMgr();
        public GDS_GuideMgr DB_Guide = new GDS_GuideMgr();
        #endregion

        #region Craft 관련
        public GDS_CraftItemMgr DB_CraftItem = new GDS_CraftItemMgr();
        #endregion

        #region Tutorial
		/// <summary>
		/// GetAllBlackCardIDs reads this table. The next field is filled from the same
		/// "TutorialBlackcardList" resource that Init_Reward also loads into the separate
		/// DB_TutorialBlackCardList.
		/// </summary>
		public GDS_RCardSelectListMgr DB_RCardSelect = new GDS_RCardSelectListMgr();
		public GDS_TutorialBlackcardListMgr DB_TutorialBlackCard = new GDS_TutorialBlackcardListMgr();
		#endregion

		#region Emoticon
		/// <summary>
		/// Not keyed by row id. Init_Emoticon keys each row by SetID * 100 + Location, and
		/// FindEmoticon and GetAllEmoticonIDs work with those composite keys.
		/// </summary>
		protected Dictionary<int, GDS_Emoticon> DB_Emoticon = new Dictionary<int, GDS_Emoticon>();
        #endregion

        /// <summary>
        /// One account level's experience span, read as the half-open range [ExpMin, ExpMax). The
        /// range-to-range comparison lets List.Sort put the levels in ascending order.
        /// </summary>
        protected class LevelExpRange : IComparable<LevelExpRange>
        {
            public int ExpMin;
            public int ExpMax;
            public LevelExpRange(int min, int max)
            {
                ExpMin = min;
                ExpMax = max;
            }

            /// <summary>
            /// Returns -1 when this range ends at or before the other begins, 1 when it begins at
            /// or after the other ends, and 0 when they overlap. For example, [0,100) against
            /// [100,250) gives -1 because 100 &lt;= 100. Overlapping ranges compare equal, so their
            /// order after Sort is not fixed.
            /// </summary>
            public int CompareTo(LevelExpRange other)
            {
                if (ExpMax <= other.ExpMin)
                    return -1;
                else if (ExpMin >= other.ExpMax)
                    return 1;
                else
                    return 0;
            }

            /// <summary>
            /// ExpMin is inclusive and ExpMax exclusive. For the range [100,250), 99 gives -1, 100
            /// gives 0 and 250 gives 1.
            /// </summary>
            public int CompareTo(int v)
            {
                if (v < ExpMin)
                    return -1;
                else if (v >= ExpMax)
                    return 1;
                else
                    return 0;
            }
        }
        #region Community
        public GDS_ChattingMgr DB_Chatting = new GDS_ChattingMgr();

		#endregion
		#region AccountSet
		public GDS_AccountSetMgr DB_AccountSet = new GDS_AccountSetMgr();
		public GDS_UserGradeMgr DB_UserGrade = new GDS_UserGradeMgr();
		public GDS_AttendenceMgr DB_Attendance = new GDS_AttendenceMgr();
		public GDS_OfficeMgr DB_Office = new GDS_OfficeMgr();
		public GDS_InGame_BGMgr DB_InGameBG = new GDS_InGame_BGMgr();
		#endregion

		#region Character
		public GDS_CharacterMgr DB_Character = new GDS_CharacterMgr();
        public GDS_AccountExpMgr DB_AccountExp = new GDS_AccountExpMgr();
        public GDS_CharacterItemMgr DB_CharacterItem = new GDS_CharacterItemMgr();
        public GDS_CharacterAbilityMgr DB_CharacterdAbility = new GDS_CharacterAbilityMgr();
        public GDS_CharacterAniMgr DB_CharacterAnimation = new GDS_CharacterAniMgr();
        /// <summary>
        /// After SetupCharacterExpGroupData sorts it, index i holds the range of level i + 1. Every
        /// account-experience method relies on that mapping.
        /// </summary>
        protected List<LevelExpRange> AccountExpGroupData = new List<LevelExpRange>();
        #endregion

        #region Constace
        public GDS_ConstanceMgr DB_Constance = new GDS_ConstanceMgr();
        #endregion

        #region Country
        public GDS_CountryMgr DB_Country = new GDS_CountryMgr();
        #endregion

        #region Dice
        public GDS_DiceMgr DB_Dice = new GDS_DiceMgr();
		public GDS_DiceUpgradePriceMgr DB_DiceUpgradePrice = new GDS_DiceUpgradePriceMgr();
        #endregion

        /// <summary>
        /// Null until initialize stores a loader. The initialized property, LoadManager and every
        /// Init_ method test it.
        /// </summary>
        private IGameDB_Loader m_ILoader = null;

        #region Map
        public GDS_BlockMgr DB_Block = new GDS_BlockMgr();
        public GDS_GameInfoMgr DB_GameInfo = new GDS_GameInfoMgr();
        #endregion

        #region MatchMaking
        /// <summary>
        /// Filled by Init_MatchMaking with each MatchMakingConst row's key and its Val. The loaded
        /// manager itself is discarded, so this map is the only copy, and GetMatchMakingValue reads
        /// it.
        /// </summary>
        public Dictionary<GDE_MATCH_MAKING, int> DB_MatchMakingConstKVP = new Dictionary<GDE_MATCH_MAKING, int>();
        public GDS_MatchMakingRuleMgr           DB_MatchMakingRuleMgr = new GDS_MatchMakingRuleMgr();
        public GDS_MatchMakingRule2Mgr          DB_MatchMakingRule2Mgr = new GDS_MatchMakingRule2Mgr();
        public GDS_MatchMakingRule_ChallengeMgr DB_MatchMakingRule_Challenge = new GDS_MatchMakingRule_ChallengeMgr();
		#endregion

		#region Mission
		public GDS_MissionMgr DB_Mission = new GDS_MissionMgr();
        #endregion

        #region NPC
        public GDS_NPCMgr DB_NPC = new GDS_NPCMgr();
        public GDS_NPCEquipmentMgr DB_NPCEquipment = new GDS_NPCEquipmentMgr();
        public GDS_NPCStarCardSetMgr DB_NPCStarCardSet = new GDS_NPCStarCardSetMgr();
		#endregion

		#region RankingReward
		public GDS_RankingRewardMgr DB_RankingReward = new GDS_RankingRewardMgr();
        public GDS_RankingSeasonsMgr DB_RankingSeasons = new GDS_RankingSeasonsMgr();
        #endregion

        #region Skill
        public GDS_PlayerBuffMgr DB_PlayerBuff = new GDS_PlayerBuffMgr();
        public GDS_BlockBuffMgr DB_BlockBuff = new GDS_BlockBuffMgr();
        public GDS_StarCardSkillMgr DB_StarCardSkill = new GDS_StarCardSkillMgr();
        public GDS_SMCardSkillMgr DB_SMCardSkill = new GDS_SMCardSkillMgr();

        /// <summary>
        /// Maps SkillID to trigger type to row, built by SetupSkillStarCard. Each (SkillID,
        /// TriggerType) pair can appear only once.
        /// </summary>
        protected Dictionary<int, Dictionary<GDE_SCSK_TriggerType, GDS_StarCardSkill>> MergedSkillStarCard = new Dictionary<int, Dictionary<GDE_SCSK_TriggerType, GDS_StarCardSkill>>();
        #endregion

        #region SMCard
        public GDS_SMCardMgr DB_SMCard = new GDS_SMCardMgr();

        #endregion

        #region Reward
        public GDS_RewardMgr DB_Reward = new GDS_RewardMgr();
        public GDS_RewardMultipleMgr DB_RewardMultiple = new GDS_RewardMultipleMgr();
        public GDS_RewardItemSetMgr DB_RewardItemSet = new GDS_RewardItemSetMgr();

        /// <summary>
        /// Loaded from "TutorialBlackcardList" by Init_Reward. It is a different manager instance
        /// from DB_TutorialBlackCard, and none of the lookups here read it.
        /// </summary>
        public GDS_TutorialBlackcardListMgr DB_TutorialBlackCardList = new GDS_TutorialBlackcardListMgr();
        #endregion

        #region SCard
        public GDS_StarCardMgr DB_StarCard = new GDS_StarCardMgr();
        public GDS_StarCardAbilityMgr DB_StarCardAbility = new GDS_StarCardAbilityMgr();
        public GDS_StarCardUpgradeMgr DB_StarCardUpgrade = new GDS_StarCardUpgradeMgr();
        public GDS_StarCardScoreMgr DB_StarCardScore = new GDS_StarCardScoreMgr();
        public GDS_StarCardEvolveMgr DB_StarCardEvolve = new GDS_StarCardEvolveMgr();

        public GDS_SetBuffMgr DB_StarCardSetEffect = new GDS_SetBuffMgr();

        public GDS_StarCardBackMgr DB_StarCardBack = new GDS_StarCardBackMgr();

        public GDS_SoloMatch_GhostCityMgr DB_SoloGhostCity = new GDS_SoloMatch_GhostCityMgr();
		#endregion

		#region Shop
		public GDS_ShopMgr DB_Shop = new GDS_ShopMgr();
        public GDS_PackageGoodsMgr DB_PackageGoods = new GDS_PackageGoodsMgr();

        public GDS_GachaListMgr DB_GachaList = new GDS_GachaListMgr();
        public GDS_GachaCardListMgr DB_GachaCardList = new GDS_GachaCardListMgr();
        public GDS_GachaRandomListMgr DB_GachaRandomList = new GDS_GachaRandomListMgr();
        public GDS_GachaCharacterListMgr DB_GachaCharacterList = new GDS_GachaCharacterListMgr();
        public GDS_GachaDiceListMgr DB_GachaDiceList = new GDS_GachaDiceListMgr();
        public GDS_DualPriceMgr DB_DualPriceList = new GDS_DualPriceMgr();
        public GDS_GachaCardRateMgr DB_GachaCardRate = new GDS_GachaCardRateMgr();

        public GDS_DailyDiaPackageMgr DB_DailyDiaPackage = new GDS_DailyDiaPackageMgr();
        #endregion
        /// <summary>
        /// Becomes true as soon as initialize stores the loader, so it stays true even if a later
        /// Init_ step throws partway through.
        /// </summary>
        public bool initialized
        {
            get
            {
                return m_ILoader != null;
            }
        }

        /// <summary>
        /// A null loader is logged and returns false with nothing loaded. The loader is stored
        /// before the Init_ calls so their own null checks pass. The per-table load results are not
        /// checked here; only Init_MatchMaking turns a failed load into an exception. A second call
        /// appends to the derived indexes again, and the Dictionary.Add calls in Init_MatchMaking
        /// and SetupSkillStarCard throw on keys that already exist.
        /// </summary>
        public bool initialize(IGameDB_Loader ILoader)
        {
            if (ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return false;
            }

            m_ILoader = ILoader;

            // Each derived index is built inside its own Init_ method right after that method's
            // loads, so no step reads another section's tables. An exception from Init_MatchMaking
            // stops the sequence, leaving Shop through Challenge unloaded while initialized
            // already reports true.
            Init_Constance();
            Init_Map();
            Init_Country();
            Init_Dice();
            Init_Character();
            Init_StarCard();
            Init_SMCard();
            Init_Skill();
            Init_AccountSet();
            Init_NPC();
            Init_Reward();
            Init_MatchMaking();
            Init_Shop();
            Init_Mission();
            Init_Community();
            Init_Emoticon();
            Init_RankingReward();
            Init_Collection();
            Init_Tutorial();
            Init_Craft();
            Init_Club();
            Init_Challenge();

            return true;
        }

        /// <summary>
        /// Lets callers load any other manager through the stored loader. Before initialize it only
        /// logs an error and returns, leaving the manager untouched.
        /// </summary>
        public void LoadManager(GDS_ManagerReader reader, string resFile)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(reader, resFile);
        }

		//ChallengeMode
		private void Init_Challenge(string resCountry = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}

			m_ILoader.LoadManager(DB_ChallengeModeReward, "ChallengeModeReward");
		}

        public GDS_ChallengeModeReward FindChallengeModeReward(int id)
        {
			if (DB_ChallengeModeReward.DataList.ContainsKey(id))
			{
				return DB_ChallengeModeReward.DataList[id];
			}
			return null;
		}


		/// <summary>
		/// Both the game mode and the win count must match. SingleOrDefault over key/value pairs
		/// yields a default pair whose Value is null when nothing matches, which becomes the null
		/// return. It throws InvalidOperationException if two rows share the same mode and win
		/// count.
		/// </summary>
		public GDS_ChallengeModeReward FindChallengeModeRewardByWinCount(GDE_GameMode mode, int win_count)
		{
			var find_data = DB_ChallengeModeReward.DataList.Where(e => e.Value.WinCount == win_count && e.Value.GameMode == mode).SingleOrDefault();
			if (find_data.Value == null)
				return null;    // 저게 없으면 보상이 없어야 함.

			return find_data.Value;

		}



        //클럽 레벨
		private void Init_Club(string resCountry = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}
			m_ILoader.LoadManager(DB_ClubGrade, "ClubGrade");
			m_ILoader.LoadManager(DB_ClubAttendance, "ClubAttendance");
            m_ILoader.LoadManager(DB_ClubMark, "ClubMark");
            m_ILoader.LoadManager(DB_Club_RankingReward, "Club_RankingReward");
		}

		public GDS_ClubGrade FindClubGrade(int id)
        {
            if (DB_ClubGrade.DataList.ContainsKey(id))
            {
                return DB_ClubGrade.DataList[id];
            }

            return null;
        }

        /// <summary>
        /// Returns the first row, in DataList order, whose inclusive range [MinClubRank,
        /// MaxClubRank] contains rank. The bounds are compared exactly as stored.
        /// </summary>
        public GDS_ClubGrade FindClubGrade_Rank(int rank)
        {
            foreach(var data in DB_ClubGrade.DataList)
            {
                if(data.Value.MinClubRank <= rank && data.Value.MaxClubRank >= rank)
                {
                    return data.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts below 5 return null before the table is read. Otherwise the rows are ordered by
        /// Member from high to low, those above the count are dropped, and the first one left is
        /// taken, which is the largest threshold reached. With rows at 5, 10 and 20, a count of 12
        /// gives the 10 row and 25 gives the 20 row. If no row is at or below the count, the result
        /// is null.
        /// </summary>
        public GDS_ClubAttendance FindClubAttendance(int attendance_count)
        {
            if (attendance_count < 5) return null;

            return DB_ClubAttendance.DataList.Values
                .OrderByDescending(o => o.Member)
                .Where(r => r.Member <= attendance_count)
                .FirstOrDefault();
        }

        public GDS_ClubMark FindClubMark(int id)
        {
            if (DB_ClubMark.DataList.ContainsKey(id))
            {
                return DB_ClubMark.DataList[id];
            }

            return null;
        }

        /// <summary>
        /// Collects every row whose inclusive MinRank..MaxRank range covers rank, so overlapping
        /// ranges yield several rewards. No match gives an empty list rather than null.
        /// </summary>
        public List<GDS_Club_RankingReward> GetClubRankingRewards(int rank)
        {
            var retVal = new List<GDS_Club_RankingReward>();
            foreach (var e in DB_Club_RankingReward.DataList.Values)
            {
                if (e.MinRank <= rank && e.MaxRank >= rank) retVal.Add(e);
            }
            return retVal;
        }

        public GDE_ClubGrade FindClubGradeByRank(int rank)
        {
            foreach (var e in DB_ClubGrade.DataList.Values)
            {
                var min = e.MinClubRank;
                // A stored MaxClubRank of 0 is read as an open upper end. A row with min 101 and
                // max 0 therefore matches every rank from 101 to 100000000. The first matching row
                // in DataList order wins.
                var max = e.MaxClubRank == 0 ? 100000000 : e.MaxClubRank;

                if (min <= rank && rank <= max) return e.ClubGrade;
            }

            return GDE_ClubGrade.GDE_CBG_None;  // 별도로 일치하는 랭킹정보 없는 건 클럽 미가입자로 간주.
        }



        //Collection
		private void Init_Collection(string resCountry = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}

			m_ILoader.LoadManager(DB_Collection, "Collection");
			m_ILoader.LoadManager(DB_CollectionList, "CollectionList");
            m_ILoader.LoadManager(DB_StarGroup, "StarGroup");
            m_ILoader.LoadManager(DB_Guide, "Guide");
        }

        /// <summary>
        /// Matches on GroupID, not on the row key, and returns the first such row in Values order.
        /// List.Find gives null when there is none.
        /// </summary>
        public GDS_Collection FindCollection(int _group_id)
        {
            return DB_Collection.DataList.Values.ToList().Find(data => data.GroupID == _group_id);
        }

        public GDS_CollectionList FindCollection_Group(int _group_id)
        {
            return DB_CollectionList.DataList.Values.ToList().Find(data => data.GroupID == _group_id);
        }

        /// <summary>
        /// Unlike FindCollection_Group, this returns every row with the group id, and an empty list
        /// when there are none.
        /// </summary>
        public List<GDS_CollectionList> FindCollection_GroupList(int _group_id)
        {
            return DB_CollectionList.DataList.Values.Where(data=> data.GroupID == _group_id).ToList();
        }

        public List<GDS_CollectionList> GetCollectionList()
        {
            return DB_CollectionList.DataList.Values.ToList();
        }

        /// <summary>
        /// Searches by the StarGroup enum value and returns the first match, or null.
        /// </summary>
        public GDS_StarGroup FindStarGroup(GDE_StarGroup _star_group)
        {
            return DB_StarGroup.DataList.Values.ToList().Find(data => data.StarGroup == _star_group);
        }


        #region Craft
        private void Init_Craft(string resCraft= null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }
            m_ILoader.LoadManager(DB_CraftItem, "CraftItem");
        }

        public GDS_CraftItem FindCraftItem(int id)
        {
            if (DB_CraftItem.DataList.ContainsKey(id)) return DB_CraftItem.DataList[id];
            return null;
        }

        /// <summary>
        /// Matches on StardustCount. SingleOrDefault returns null when no row matches and throws
        /// InvalidOperationException when two rows share a count.
        /// </summary>
        public GDS_CraftItem FindCraftItemByStarDustCount(int star_dust_count)
        {
            var find_data = DB_CraftItem.DataList.Values.Where(r => r.StardustCount == star_dust_count).SingleOrDefault();
            return find_data;
        }
        #endregion

        #region Tutorial

		private void Init_Tutorial(string resFile = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}
            m_ILoader.LoadManager(DB_RCardSelect, "RCardSelectList");
            m_ILoader.LoadManager(DB_TutorialBlackCard, "TutorialBlackcardList");
        }

        public GDS_TutorialBlackcardList FindTutorialBlackCard(int id)
        {
            if (DB_TutorialBlackCard.DataList.ContainsKey(id))
            {
                return DB_TutorialBlackCard.DataList[id];
            }

            return null;
        }

        /// <summary>
        /// Empties the caller's list, then adds each RCardSelectList row's StarCardID in DataList
        /// order. Repeated ids are kept.
        /// </summary>
        public void GetAllBlackCardIDs(ref List<int> AllBlackCards)
        {
            AllBlackCards.Clear();
            foreach (var pair in DB_RCardSelect.DataList)
            {
                AllBlackCards.Add(pair.Value.StarCardID);
            }
        }
        
        /// <summary>
        /// Same clear-then-fill pattern, but over DB_TutorialBlackCard, so the result reflects that
        /// manager only.
        /// </summary>
        public void GetAllTutorialBlackCardIDs(ref List<int> AllTutorialBlackCards)
		{
			AllTutorialBlackCards.Clear();
			foreach (var pair in DB_TutorialBlackCard.DataList)
			{
                AllTutorialBlackCards.Add(pair.Value.StarCardID);
			}
		}
		#endregion

        #region Emoticon

        private void Init_Emoticon(string resFile = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }
            // The raw table is loaded into a local manager and then discarded. Only the re-keyed
            // DB_Emoticon dictionary is kept.
            GDS_EmoticonMgr emoticon_mgr = new GDS_EmoticonMgr();
            m_ILoader.LoadManager(emoticon_mgr, "Emoticon");

            foreach (var item in emoticon_mgr.DataList)
            {
                // For example, SetID 3 and Location 7 give 307. Keys stay distinct only while
                // Location is between 0 and 99: set 3 with Location 100 would produce 400, the
                // same key as set 4 with Location 0.
                int id = item.Value.SetID * 100 + item.Value.Location;
                if (!DB_Emoticon.ContainsKey(id))
                {
                    DB_Emoticon.Add(id, item.Value);
                }
                else
                {
                    // On a repeated composite key the first row stays in the dictionary. Each
                    // later row with that key is logged and dropped.
                    log.error("Init_Emoticon() : duplicated emoticon_id!! {0} ", id);
                }
            }
        }

        /// <summary>
        /// Takes the composite SetID * 100 + Location key built by Init_Emoticon, not a table row
        /// id.
        /// </summary>
        public GDS_Emoticon FindEmoticon(int emoticon_id)
        {
            if(DB_Emoticon.ContainsKey(emoticon_id))
            {
                return DB_Emoticon[emoticon_id];
            }
            return null;
        }

        /// <summary>
        /// Replaces the caller's contents with the composite keys, in dictionary enumeration order.
        /// </summary>
        public void GetAllEmoticonIDs(ref List<int> all_emoticon_ids)
        {
            all_emoticon_ids.Clear();
            all_emoticon_ids.AddRange(DB_Emoticon.Keys);
        }
        #endregion

        #region Community
        private void Init_Community(string resFile = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}

			m_ILoader.LoadManager(DB_Chatting, "Chatting");
		}
        /// <summary>
        /// An empty table returns null, not an empty list, so callers must test for null before
        /// iterating.
        /// </summary>
        public List<GDS_Chatting> FindAllChatting()
        {
            if (DB_Chatting.DataList.Count == 0)
                return null;

            return DB_Chatting.DataList.Values.ToList();
        }

        public GDS_Chatting FindChatting(int id)
        {
            // The int argument is cast to GDE_StarGroup and compared with each row's StarGroup;
            // the row key is never used. Two rows with the same StarGroup make SingleOrDefault
            // throw.
            return DB_Chatting.DataList.Values.Where(r => r.StarGroup == (GDE_StarGroup)id).SingleOrDefault();
        }

        /// <summary>
        /// True when any row's inclusive range [Channel_Min, Channel_Max] contains the uid. With
        /// one row covering 1 to 100, uid 100 is valid and 101 is not.
        /// </summary>
        public bool valid_world_channel_uid(long channel_uid)
        {
            foreach (var r in DB_Chatting.DataList.Values)
            {
                if (r.Channel_Max >= channel_uid
                    && r.Channel_Min <= channel_uid)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region AccountSet
        private void Init_AccountSet(string resFile = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}

			m_ILoader.LoadManager(DB_AccountSet, "AccountSet");
			m_ILoader.LoadManager(DB_UserGrade, "UserGrade");
            m_ILoader.LoadManager(DB_Attendance, "Attendence");
            m_ILoader.LoadManager(DB_Office, "Office");
            m_ILoader.LoadManager(DB_InGameBG, "InGame_BG");
        }

        /// <summary>
        /// Takes the first row, in DataList order, with MinPoly &lt;= _poly and either _poly &lt;=
        /// MaxPoly or MaxPoly &lt;= 0; a MaxPoly of zero or less means no upper limit. With rows
        /// [0,999] and [1000,0], a value of 5000 picks the second row. Because the first match
        /// wins, overlapping rows are resolved by enumeration order.
        /// </summary>
        public GDS_UserGrade FindUserGrase(long _poly)
        {
            foreach (var row in DB_UserGrade.DataList)
            {
                if (row.Value.MinPoly <= _poly)
                {
                    if (_poly <= row.Value.MaxPoly || row.Value.MaxPoly <= 0)
                    {
                        return row.Value;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// The enum's integer value is used directly as the table key.
        /// </summary>
        public GDS_UserGrade FindUserGrade(GDE_UserGrade id)
        {
            if (DB_UserGrade.DataList.ContainsKey((int)id))
            {
                return DB_UserGrade.DataList[(int)id];
            }
            return null;
        }

        public GDS_Attendence FindAttendance(int id)
        {
            if (DB_Attendance.DataList.ContainsKey(id))
            {
                return DB_Attendance.DataList[id];
            }
            return null;
        }

        public GDS_Office FindOffice(int id)
        {
            if (DB_Office.DataList.ContainsKey(id))
            {
                return DB_Office.DataList[id];
            }
            return null;
        }

        /// <summary>
        /// Clears the caller's list, then copies in every office row, including any flagged in the
        /// data.
        /// </summary>
        public void GetAllOffice(ref List<GDS_Office> AllOffice)
        {
            AllOffice.Clear();
            foreach (var pair in DB_Office.DataList)
            {
                AllOffice.Add(pair.Value);
            }
        }
        
        #endregion

        #region Character
        private void Init_Character(string resFileCharacter = null, string resFileCharacterAbility = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            // SetupCharacterExpGroupData reads DB_AccountExp, so it has to run after the
            // AccountExp load that precedes it here.
            m_ILoader.LoadManager(DB_Character, "Character");
            m_ILoader.LoadManager(DB_AccountExp, "AccountExp");
            m_ILoader.LoadManager(DB_CharacterItem, "CharacterItem");
            m_ILoader.LoadManager(DB_CharacterdAbility, "CharacterAbility");
            m_ILoader.LoadManager(DB_CharacterAnimation, "CharacterAni");
            SetupCharacterExpGroupData();
        }

        public GDS_Character FindCharacter(int id)
        {
            if (DB_Character.DataList.ContainsKey(id))
            {
                return DB_Character.DataList[id];
            }
            return null;
        }

        /// <summary>
        /// Rows flagged Disable are left out; FindCharacter still returns them by id.
        /// </summary>
        public void GetAllCharacter(ref List<GDS_Character> AllCharacters)
        {
            AllCharacters.Clear();
            foreach (var pair in DB_Character.DataList)
            {
                if(!pair.Value.Disable)
                    AllCharacters.Add(pair.Value);
            }
        }

        /// <summary>
        /// The level becomes the index Lv - 1, clamped to 0..Count-1. With 30 ranges, Lv 0 reads
        /// index 0, and Lv 31 or 50 read index 29. The clamp needs a non-empty table, because an
        /// empty one makes the index -1. The value returned is the level's exclusive upper bound.
        /// </summary>
        public int GetAccountExp_Max(int Lv)
        {
            int AccountExp_Lv = Lv - 1;
            if (AccountExp_Lv < 0)
                AccountExp_Lv = 0;
            if (AccountExp_Lv >= AccountExpGroupData.Count)
                AccountExp_Lv = AccountExpGroupData.Count - 1;//맥스의 맥스
            return AccountExpGroupData[AccountExp_Lv].ExpMax;
        }

        /// <summary>
        /// Uses the same clamped index as GetAccountExp_Max but returns the inclusive lower bound.
        /// For the ranges [0,100) and [100,250), Lv 2 gives 100.
        /// </summary>
        public int GetAccountExp_Min(int Lv)
        {
            int AccountExp_Lv = Lv - 1;
            if (AccountExp_Lv < 0)
                AccountExp_Lv = 0;
            if (AccountExp_Lv >= AccountExpGroupData.Count)
                AccountExp_Lv = AccountExpGroupData.Count - 1;//맥스의 맥스
            return AccountExpGroupData[AccountExp_Lv].ExpMin;
        }

        /// <summary>
        /// Count + 1 is exactly what CalculateAccountLv returns once experience reaches or passes
        /// the last range's ExpMax.
        /// </summary>
        public int GetAccountMaxLevel()
        {
            return AccountExpGroupData.Count + 1;// 1부터 시작하기때문에 + 1 해서 보낸다
        }
        /// <summary>
        /// Entry i is the ExpMax of level i + 1, the experience at which that level ends. Entries
        /// are in level order because the ranges were sorted at setup.
        /// </summary>
        public void GetAccountExpTable(ref List<int> ExpTable)
        {
            ExpTable.Clear();
            var TempList = AccountExpGroupData;
            for (int i = 0; i < TempList.Count; i++)
            {
                ExpTable.Add(TempList[i].ExpMax);
            }
        }

        public GDS_CharacterItem FindCharacterItem(int id)
        {
            if (DB_CharacterItem.DataList.ContainsKey(id))
            {
                return DB_CharacterItem.DataList[id];
            }
            return null;
        }

        public GDS_CharacterItem FindItem(int group_id, GDE_ItemGrade grade)
        {
            // Matches group id and grade together. More than one row with the same pair makes
            // SingleOrDefault throw, and none gives null.
            var find_data = DB_CharacterItem.DataList.Values.Where(r => r.GroupID == group_id && r.Grade == grade).SingleOrDefault();
            return find_data;
        }

        /// <summary>
        /// string.Equals here is an ordinal, case-sensitive comparison on InName. The first match
        /// in DataList order is returned.
        /// </summary>
        public GDS_CharacterItem FindItem_FromItemName(string item_name)
        {
            foreach (var pair in DB_CharacterItem.DataList)
            {
                if (pair.Value.InName.Equals(item_name))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// 결과창 아이템
        /// </summary>
        public List<GDS_CharacterItem> FindRandomCharacterItem()
        { 

            System.Random random = new System.Random();
            List<GDS_CharacterItem> RandomPick = new List<GDS_CharacterItem>();
            List<GDS_CharacterItem> DB_Item = DB_CharacterItem.DataList.Values.ToList();
           
            // Walks the item rows in Values order and keeps each whose ID is one of the four
            // listed values, returning once four are held. The result follows table order, not the
            // order of the checks.
            for (int i = 0; i < 1000; i++)
            {
                if(RandomPick.Count == 4)
                {
                    break;
                }

                if (DB_Item[i].ID == 221)
                {
                    var item = DB_Item[i];
                    RandomPick.Add(item);
                }
                if (DB_Item[i].ID == 251)
                {
                    var item = DB_Item[i];
                    RandomPick.Add(item);
                }
                if (DB_Item[i].ID == 281)
                {
                    var item = DB_Item[i];
                    RandomPick.Add(item);
                }
                if (DB_Item[i].ID == 291)
                {
                    var item = DB_Item[i];
                    RandomPick.Add(item);
                }
            }
            return RandomPick;
        }

        public GDS_CharacterAbility FindCharacterAbility(int id)
        {
            if (DB_CharacterdAbility.DataList.ContainsKey(id))
            {
                return DB_CharacterdAbility.DataList[id];
            }
            return null;
        }

        public GDS_CharacterAni FindCharacterAni(int id)
        {
            if (DB_CharacterAnimation.DataList.ContainsKey(id))
            {
                return DB_CharacterAnimation.DataList[id];
            }
            return null;
        }

        /// <summary>
        /// Picks uniformly among the character's animations, leaving out GDE_ANISET_None
        /// rows.
        /// </summary>
        public GDS_CharacterAni FindCharacterRandomAni(int id)
        {
            List<GDS_CharacterAni> AniList = new List<GDS_CharacterAni>();

            foreach (var pair in DB_CharacterAnimation.DataList)
            {
                if (pair.Value.CharacterID.Equals(id))
                {
                    if (pair.Value.Animation != GDE_AnimationSet.GDE_ANISET_None)
                        AniList.Add(pair.Value);
                }
            }
            System.Random random = new System.Random();
            // Random.Next(0, Count) excludes its upper bound, so any index from 0 to Count-1 can
            // come up. With no eligible rows Count is 0, Next returns 0 and the indexing throws,
            // so the character must own at least one non-None animation.
            int RandomNumber = random.Next(0, AniList.Count);

            return AniList[RandomNumber];
        }

        /// <summary>
        /// Unlike the random pick, this keeps GDE_ANISET_None rows. It returns an empty list for an
        /// unknown character id.
        /// </summary>
        public List<GDS_CharacterAni> GetCharacterAniList(int id)
        {
            List<GDS_CharacterAni> AniList = new List<GDS_CharacterAni>();

            foreach (var pair in DB_CharacterAnimation.DataList)
            {
                if (pair.Value.CharacterID.Equals(id))
                {
                    AniList.Add(pair.Value);
                }
            }
             
            return AniList;
        }

        /// <summary>
        /// Turns the per-level cumulative Exp rows into contiguous ranges and then checks them. It
        /// must run once, after DB_AccountExp is loaded, because it appends to AccountExpGroupData
        /// without clearing it.
        /// </summary>
        protected void SetupCharacterExpGroupData()
        {
            foreach (var pair in DB_AccountExp.DataList)
            {
                // A level's lower bound is the previous level's Exp, looked up by id, or 0 for
                // level 1; its upper bound is its own Exp. Rows of Lv1 Exp 100 and Lv2 Exp 250
                // give [0,100) and [100,250).
                int ExpMax = pair.Value.Lv > 1 ? GetAccountExp_Raw(pair.Value.Lv - 1) : 0;
                AccountExpGroupData.Add(new LevelExpRange(ExpMax, pair.Value.Exp));
            }
            // Sorting with LevelExpRange.CompareTo makes list index i correspond to level i + 1
            // whatever order DataList enumerates in.
            AccountExpGroupData.Sort();// 1 ~ MAX Lv 처리순서대로 정렬

            //check
            for (int i = 0; i < AccountExpGroupData.Count; i++)
            {
                // Confirms that index i ends at the stored Exp of level i + 1. A gap in the levels
                // or overlapping ranges shows up here as a logged mismatch, and setup continues
                // anyway.
                if (AccountExpGroupData[i].ExpMax != GetAccountExp_Raw(i + 1))
                {
                    log.error(string.Format("check not matched exp table ==>  groupid = {0} , lv = {1} , {2} != {3}"
                        , i + 1, i + 1, AccountExpGroupData[i].ExpMax, GetAccountExp_Raw(i + 1)));
                }
            }
        }

        private int GetAccountExp_Raw(int Lv)
        {
            const int ExpBaseID = 10000;
            // The row key is 10000 plus the level, so Lv 3 reads key 10003. The dictionary is
            // indexed directly, so every level from 1 up to the highest needs its row; setup calls
            // this for Lv - 1 and for i + 1.
            int ID = ExpBaseID + Lv;
            return DB_AccountExp.DataList[ID].Exp;
        }
        #endregion

        #region Account EXP
        /// <summary>
        /// Starts at level 1 and adds one for each range, in level order, that does not hold the
        /// value, stopping at the first that does. With [0,100) and [100,250): 0 gives 1, 150 gives
        /// 2, and 250 gives 3, which is Count + 1, the same as GetAccountMaxLevel. A negative value
        /// matches no range and also ends at Count + 1.
        /// </summary>
        public int CalculateAccountLv(int AccountExp)
        {
            var TempList = AccountExpGroupData;
            int Lv = 1;// Lv 1 for no exp
            for (int i = 0; i < TempList.Count; i++)
            {
                if (AccountExp >= TempList[i].ExpMin && AccountExp < TempList[i].ExpMax)
                {
                    break;
                }
                Lv = Lv + 1;
            }
            return Lv;
        }
        #endregion


        #region Constance
        /// <summary>
        /// A linear search on KeyString that returns the first match. A missing key returns -1,
        /// which cannot be told apart from a stored value of -1.
        /// </summary>
        public int FindConstance(string key)
        {
            foreach (var pair in DB_Constance.DataList)
            {
                if (pair.Value.KeyString == key)
                {
                    return pair.Value.Val;
                }
            }

            return -1;
        }

        private void Init_Constance(string resFile = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(DB_Constance, "Constance");
        }
        #endregion

        #region Country
        private void Init_Country(string resCountry = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(DB_Country, "Country");
        }

        /// <summary>
        /// An unknown id falls back to the row keyed 910 when that row exists. The result is null
        /// only when both lookups miss.
        /// </summary>
        public GDS_Country FindCountry(int id)
        {
            if (DB_Country.DataList.ContainsKey(id))
                return DB_Country.DataList[id];
            if (DB_Country.DataList.ContainsKey(910))
                return DB_Country.DataList[910];
            return null;
        }
        #endregion

        #region Dice
        private void Init_Dice(string resFile = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

			m_ILoader.LoadManager(DB_Dice, "Dice");
            m_ILoader.LoadManager(DB_DiceUpgradePrice, "DiceUpgradePrice");
		}

		public GDS_Dice FindDice(int id)
        {
            if (DB_Dice.DataList.ContainsKey(id))
            {
                return DB_Dice.DataList[id];
            }

            return null;
        }

        public GDS_DiceUpgradePrice FindDiceUpgradePrice(int group_id, int lev)
        {
            var find_data = DB_DiceUpgradePrice.DataList.Values.Where(r => r.GroupID == group_id && r.DiceLevel == lev).SingleOrDefault();
            return find_data;
        }

        public void GetAllDice(ref List<GDS_Dice> AllDices)
        {
            AllDices.Clear();
            foreach (var pair in DB_Dice.DataList)
            {
                if(!pair.Value.Disable)
                    AllDices.Add(pair.Value);
            }
        }

        #endregion

        #region Map
        /// <summary>
        /// Static, so it needs no loaded data. It is true for exactly five block types (Nation,
        /// VacationSpot and the CEO, Lucky and Unlucky SMCard blocks) and false for every other
        /// type.
        /// </summary>
        public static bool IsLeftRightBlockType(GDE_BlockType block_type)
        {
            if (block_type
                    == GDE_BlockType.GDE_BT_Nation
                || block_type
                    == GDE_BlockType.GDE_BT_VacationSpot
                || block_type
                    == GDE_BlockType.GDE_BT_SMCard_CEO
                || block_type
                    == GDE_BlockType.GDE_BT_SMCard_Lucky
                || block_type
                   == GDE_BlockType.GDE_BT_SMCard_Unlucky)
            {
                return true;
            }
            return false;
        }

        private void Init_Map(string resFileBlock = null, string resFileGameInfo = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(DB_Block, "Block");
            m_ILoader.LoadManager(DB_GameInfo, "GameInfo");
        }

        public GDS_Block FindBlock(int id)
        {
            if (DB_Block.DataList.ContainsKey(id))
                return DB_Block.DataList[id];
            return null;
        }

        /// <summary>
        /// Clears the caller's list, gathers the blocks with this MapIndex, then sorts them by
        /// ascending ID so the order does not depend on dictionary enumeration.
        /// </summary>
        public void FindAllBlocksByMapIndex(int MapIndex, ref List<GDS_Block> MapBlocks)
        {
            MapBlocks.Clear();
            foreach (var pair in DB_Block.DataList)
            {
                if (pair.Value.MapIndex == MapIndex)
                    MapBlocks.Add(pair.Value);
            }

            MapBlocks.Sort((GDS_Block lhs, GDS_Block rhs) =>
                {
                    return lhs.ID.CompareTo(rhs.ID);
                }
            );
        }

        /// <summary>
        /// Splits LineNo on commas. "3,7" sets 3 and 7, "5" sets 5 and 0, and any part after the
        /// second is ignored. Convert.ToInt16 throws FormatException on non-numeric text and
        /// OverflowException outside -32768..32767. LineNo2 is reset to 0 before the optional
        /// second part is read.
        /// </summary>
        public void ParseLineNo(GDS_Block block, ref int LineNo, ref int LineNo2)
        {
            string _lineNo = block.LineNo;
            string[] _split = _lineNo.Split(new char[] { ',' });
            LineNo = Convert.ToInt16(_split[0]);
            LineNo2 = 0;
            if (_split.Length != 1)
                LineNo2 = Convert.ToInt16(_split[1]);
        }

        public GDS_GameInfo FindGameInfo(int id)
        {
            if (DB_GameInfo.DataList.ContainsKey(id))
                return DB_GameInfo.DataList[id];
            return null;
        }

        public void GetAllGameInfos(ref List<GDS_GameInfo> GameInfos)
        {
            GameInfos.Clear();
            foreach (var pair in DB_GameInfo.DataList)
            {
                GameInfos.Add(pair.Value);
            }
        }

        /// <summary>
        /// Clears the caller's list and keeps only rows whose Grade equals the given user grade.
        /// </summary>
        public void FindAllGameInfosByGrade(GDE_UserGrade grade, ref List<GDS_GameInfo> GameInfos)
        {
            GameInfos.Clear();
            foreach (var pair in DB_GameInfo.DataList)
            {
                if (pair.Value.Grade == grade)
                    GameInfos.Add(pair.Value);
            }
        }

        /// <summary>
        /// Both ids must resolve, because the block and game-info rows are dereferenced without
        /// null checks. Only Nation blocks have a price: the grade picks one of three NT_ columns
        /// from the game-info row. Any other block type, or a grade outside those three cases,
        /// returns 0.
        /// </summary>
        public int GetConcertHall_UpgradePrice(int BlockID, int GameInfoID, GDE_ConcertHallGrade Grade)
        {
            GDS_Block block = FindBlock(BlockID);
            GDS_GameInfo info = FindGameInfo(GameInfoID);

            if (block.BlockType == GDE_BlockType.GDE_BT_Nation)
            {
                switch (Grade)
                {
                    case GDE_ConcertHallGrade.GDE_CHG_OnAir:
                        return info.NT_OnAirPrice;
                    case GDE_ConcertHallGrade.GDE_CHG_Concert:
                        return info.NT_ConcertPrice;
                    case GDE_ConcertHallGrade.GDE_CHG_SMnation:
                        return info.NT_SMNationPrice;
                }
            }
            return 0;
        }
        #endregion

        #region MatchMaking
        /// <summary>
        /// The only Init_ step that throws instead of logging: a null loader or a load that returns
        /// false raises an Exception, which propagates out of initialize and skips the sections
        /// after it.
        /// </summary>
        private void Init_MatchMaking()
        {
            GDS_MatchMakingConstMgr mgr = new GDS_MatchMakingConstMgr();

            if (m_ILoader == null)
            {
                throw new Exception("GameDB ILoader is null");
            }

            if (!m_ILoader.LoadManager(mgr, "MatchMakingConst"))
            {
                throw new Exception("failed to load MatchMakingConst.bytes");
            }

            // Dictionary.Add throws ArgumentException on a key already present, which happens if
            // this method runs a second time.
            foreach (var e in mgr.DataList)
            {
                DB_MatchMakingConstKVP.Add(e.Key, e.Value.Val);
            }

            if (!m_ILoader.LoadManager(DB_MatchMakingRuleMgr, "MatchMakingRule"))
            {
                throw new Exception("failed to load MatchMakingRule.bytes");
            }

            if (!m_ILoader.LoadManager(DB_MatchMakingRule2Mgr, "MatchMakingRule2"))
            {
                throw new Exception("failed to load MatchMakingRule2.bytes");
            }

            if (!m_ILoader.LoadManager(DB_MatchMakingRule_Challenge, "MatchMakingRule_Challenge"))
            {
                throw new Exception("failed to load MatchMakingRule_Challenge.bytes");
            }
        }

        /// <summary>
        /// Returns null and logs a warning for a missing key, so callers must handle an empty int?
        /// rather than a sentinel value.
        /// </summary>
        public int? GetMatchMakingValue(GDE_MATCH_MAKING key)
        {
            int v;
            if (!DB_MatchMakingConstKVP.TryGetValue(key, out v))
            {
                log.warn("cannot find value by key | key[{0}]", key);
                return null;
            }

            return v;
        }

        /// <summary>
        /// Assumes the rule rows are keyed 1..count. A try count past the end reuses the row keyed
        /// by the count: with 5 rows, attempt 8 gets row 5. A count within range whose key is
        /// missing, such as 0, logs an error and returns null.
        /// </summary>
        public GDS_MatchMakingRule GetMatchMakingRule(int try_count)
        {
            var count = DB_MatchMakingRuleMgr.DataList.Count;
            if (try_count > count)
            {
                return DB_MatchMakingRuleMgr.DataList[count];
            }
            else
            {
                GDS_MatchMakingRule v;
                if (!DB_MatchMakingRuleMgr.DataList.TryGetValue(try_count, out v))
                {
                    log.error("does not exists key | key[{0}]", try_count);
                    return null;
                }

                return v;
            }
        }

        public GDS_MatchMakingRule2 GetMatchMakingRule2(GDE_UserGrade match_grade, int try_count)
        {
            // Keeps only the rows for the requested grade, as key/value pairs in DataList order.
            var find_data = DB_MatchMakingRule2Mgr.DataList.Where(e => e.Value.UserGrade == match_grade).ToList();
            if (find_data == null || find_data.Count == 0)
            {
                log.error("match making rule data does not exist!");
                return null; // 저게 없으면 장애임.
            }
            
            // Attempts beyond the number of rounds for this grade reuse the last row in
            // enumeration order: with 3 rows, attempt 5 gets the third. A round within range that
            // no row carries yields a default pair, so the return is null, and duplicate rounds
            // make SingleOrDefault throw.
            if (try_count > find_data.Count)
            {
                return find_data[find_data.Count - 1].Value;
            }
            else
            {
                var v = find_data.Where(e => e.Value.Round == try_count).SingleOrDefault();
                return v.Value;
            }
        }


        /// <summary>
        /// Follows the same steps as GetMatchMakingRule2 but filters by game mode instead of user
        /// grade, including reusing the last row once the attempts run past the list.
        /// </summary>
        public GDS_MatchMakingRule_Challenge GetMatchMakingRule_Challenge(GDE_GameMode game_mode, int try_count)
        {
            var find_data = DB_MatchMakingRule_Challenge.DataList.Where(e => e.Value.ModeType == game_mode).ToList();
            if (find_data == null || find_data.Count == 0)
            {
                log.error("match making rule data does not exist!");
                return null; // 저게 없으면 장애임.
            }

            if (try_count > find_data.Count)
            {
                return find_data[find_data.Count - 1].Value;
            }
            else
            {
                var v = find_data.Where(e => e.Value.Round == try_count).SingleOrDefault();
                return v.Value;
            }
        }
		#endregion

		#region Mission
		private void Init_Mission(string resFile = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}

			m_ILoader.LoadManager(DB_Mission, "Mission");
		}

		public List<GDS_Mission> GetDailyMission()
		{
			// Filters to rows whose MissionCategory is Daily; the result is a new list built on
			// each call.
			return DB_Mission.DataList.Select(e => e.Value).Where(e => e.MissionCategory == GDE_Mission_Category.GDE_MSCT_Daily).ToList();

		}

		/// <summary>
		/// Builds a new multi-valued map on every call, adding each mission under its MissionType
		/// so one key can hold several missions.
		/// </summary>
		public MultiSortedDictionary<GDE_MissionType, GDS_Mission> GroupByMissionType()
		{
			var mission_type_dic = new MultiSortedDictionary<GDE_MissionType, GDS_Mission>();
 
			var GroupByResult = from other in DB_Mission.DataList
								group other.Value by other.Value.MissionType into gp
								select gp;

			foreach (var item in GroupByResult) 
			{
				foreach (var sub_item in item)
				{
					mission_type_dic.Add(item.Key, sub_item);
				}
			}

			return mission_type_dic;
		}

		/// <summary>
		/// Same grouping as GroupByMissionType, keyed by StatEnum instead.
		/// </summary>
		public MultiSortedDictionary<GDE_Mission_Stat, GDS_Mission> GroupByStatEnum()
		{
			var stat_enum_dic = new MultiSortedDictionary<GDE_Mission_Stat, GDS_Mission>();

			var GroupByResult = from other in DB_Mission.DataList
								group other.Value by other.Value.StatEnum into gp
								select gp;

			foreach (var item in GroupByResult)
			{
				foreach (var sub_item in item)
				{
					stat_enum_dic.Add(item.Key, sub_item);
				}
			}
			return stat_enum_dic;
		}

		public List<GDS_Mission> GetMissionRepresentList()
		{
			// Keeps only the rows flagged Representative, in DataList order.
			var retVal = DB_Mission.DataList.Where(e => e.Value.Representative == true).Select(f => f.Value).ToList();
			return retVal;
		}
		/// <summary>
		/// Compares each row's ID field instead of looking up the dictionary key, so the search is
		/// linear and works even where a key differs from the row's ID.
		/// </summary>
		public GDS_Mission GetMissionByID(int id)
		{
			foreach (var v in DB_Mission.DataList)
			{
				if (v.Value.ID == id)
					return v.Value;
				else
					continue;
			}

			return null;
		}
		/// <summary>
		/// Returns only the first mission with this StatEnum, even when several share it;
		/// GroupByStatEnum gives all of them.
		/// </summary>
		public GDS_Mission GetMissionByStatEnum(GDE_Mission_Stat target_stat_enum)
		{
			foreach (var v in DB_Mission.DataList)
			{
				if (v.Value.StatEnum == target_stat_enum)
					return v.Value;
				else
					continue;
			}

			return null;

		}
		public List<GDS_Mission> GetAllMissionByMissionType(GDE_MissionType mission_type)
		{
			// Returns every mission of the type, or an empty list when there are none.
			var retVal = DB_Mission.DataList.Where(e => e.Value.MissionType == mission_type).Select(e=>e.Value).ToList();


			return retVal;
		}


		#endregion

		#region NPC
		private void Init_NPC(string resFileStarCard = null, string resFileStarCardAbility = null)
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}
			m_ILoader.LoadManager(DB_NPC, "NPC");
			m_ILoader.LoadManager(DB_NPCEquipment, "NPCEquipment");
			m_ILoader.LoadManager(DB_NPCStarCardSet, "NPCStarCardSet");
		}

		/// <summary>
		/// Collects rows with this SetID and returns as soon as the eighth is added. Fewer than
		/// eight matches return null, not a partial list. Ten matches yield the first eight in
		/// Values order.
		/// </summary>
		public List<GDS_NPCStarCardSet> FindNPCStarCardSet(int setid)
        {
            int count = 1;

            List<GDS_NPCStarCardSet> retVal = new List<GDS_NPCStarCardSet>();
            foreach (var r in from row in DB_NPCStarCardSet.DataList.Values.ToList() select row)
            {
                if (r.SetID == setid)
                {
                    retVal.Add(r);
                    if (count == 8)
                        return retVal;

                    ++count;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks only at NPC equipment rows that reward a star card, resolves each RewardID through
        /// FindStarCard and keeps those of the requested card type. Each RewardID must name an
        /// existing star card, because the result is dereferenced unchecked.
        /// </summary>
        public List<int> FindNPCEquipStarCard(GDE_StarCardType starcard_type)
        {
            List<int> retVal = new List<int>();
            foreach (var r in from row in DB_NPCEquipment.DataList.Values.ToList() where row.RewardType == GDE_RewardType.GDE_RT_StarCard select row)
            {
                var star_card = common.util.singleton<GameDB>.instance.FindStarCard(r.RewardID);
               
                if (star_card.CardType != starcard_type)
                    continue;

                retVal.Add(star_card.ID);
            }
            return retVal;
        }

		#endregion

		#region OptionValue
		/// <summary>
		/// Pairs an option with its base and maximum values. The static GetAllOptionValue_ methods
		/// fill lists of these from table rows.
		/// </summary>
		public class OptionValue
        {
            public GDE_Option 	option;
            public int 			value_base;
            public int 			value_max;

            public OptionValue(GDE_Option opt, int val_base, int val_max)
            {
                option 		= opt;
                value_base 	= val_base;
                value_max 	= val_max;
            }
        }

        /// <summary>
        /// The star-card counterpart of OptionValue, keyed by GDE_StarCardOption.
        /// </summary>
        public class StarCardOptionValue
        {
            public GDE_StarCardOption 	option;
            public int 					value_base;
            public int 					value_max;

            public StarCardOptionValue(GDE_StarCardOption opt, int val_base, int val_max)
            {
                option 		= opt;
                value_base 	= val_base;
                value_max	= val_max;
            }
        }
		#endregion

		#region option Values

		/// <summary>
		/// Clears the list and writes six entries in a fixed order, each pairing an option with the
		/// ability row's matching _Base and _Max columns. Callers can rely on that position for
		/// each option.
		/// </summary>
		public static void GetAllOptionValue_FromCharacter(GDS_CharacterAbility db_card_ability, ref List<OptionValue> list_optvalues)
        {
            list_optvalues.Clear();

            list_optvalues.Add(new OptionValue(GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT,   db_card_ability.PayAdmission_Discount_Base,  db_card_ability.PayAdmission_Discount_Max));
            list_optvalues.Add(new OptionValue(GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT,        db_card_ability.TakeOver_Discount_Base,     db_card_ability.TakeOver_Discount_Max));
            list_optvalues.Add(new OptionValue(GDE_Option.GDE_OPT_DICE_CONTROL,             db_card_ability.DiceControl_Base,           db_card_ability.DiceControl_Max));
            list_optvalues.Add(new OptionValue(GDE_Option.GDE_OPT_BONUSGOLD,                db_card_ability.BonusGold_Base,             db_card_ability.BonusGold_Max));
            list_optvalues.Add(new OptionValue(GDE_Option.GDE_OPT_MINIGAME_REWARDRATE,		db_card_ability.MiniGame_RewardRate_Base,	db_card_ability.MiniGame_RewardRate_Max));
            list_optvalues.Add(new OptionValue(GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE,      db_card_ability.Resort_Extra_Charge_Base,  db_card_ability.Resort_Extra_Charge_Max));
            
        }

		/// <summary>
		/// Clears the list and writes the dice's four ability slots in order 1 to 4. Here the
		/// option types come from the dice row itself.
		/// </summary>
		public static void GetAllOptionValue_FromDice(GDS_Dice db_dice, ref List<OptionValue> list_optvalues)
        {
            list_optvalues.Clear();

            list_optvalues.Add(new OptionValue(db_dice.Ability_1, db_dice.AbilityValBase_1, db_dice.AbilityValMax_1));
            list_optvalues.Add(new OptionValue(db_dice.Ability_2, db_dice.AbilityValBase_2, db_dice.AbilityValMax_2));
            list_optvalues.Add(new OptionValue(db_dice.Ability_3, db_dice.AbilityValBase_3, db_dice.AbilityValMax_3));
            list_optvalues.Add(new OptionValue(db_dice.Ability_4, db_dice.AbilityValBase_4, db_dice.AbilityValMax_4));
        }

        /// <summary>
        /// Clears the list and writes five star-card options in a fixed order, each with its base
        /// and max columns from the ability row.
        /// </summary>
        public static void GetAllOptionValue_FromStarCard(GDS_StarCardAbility db_card_ability, ref List<StarCardOptionValue> list_optvalues)
        {
            list_optvalues.Clear();

            list_optvalues.Add(new StarCardOptionValue(GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT, db_card_ability.Host_Discount_Base, db_card_ability.Host_Discount_Max));
            list_optvalues.Add(new StarCardOptionValue(GDE_StarCardOption.GDE_SCO_DISPOSAL_EXTRA_CHARGE, db_card_ability.Disposal_ExtraCharge_Base, db_card_ability.Disposal_ExtraCharge_Max));
            list_optvalues.Add(new StarCardOptionValue(GDE_StarCardOption.GDE_SCO_CHARGE_ADMISSION_INCREASE, db_card_ability.ChargeAdmission_Increase_Base, db_card_ability.ChargeAdmission_Increase_Max));
            list_optvalues.Add(new StarCardOptionValue(GDE_StarCardOption.GDE_SCO_MONOPOLY_INCREASE, db_card_ability.Monopoly_Increase_Base, db_card_ability.Monopoly_Increase_Max));
            list_optvalues.Add(new StarCardOptionValue(GDE_StarCardOption.GDE_SCO_TAX_DISCOUNT, db_card_ability.Tax_Discount_Base, db_card_ability.Tax_Discount_Max));
        }
		#endregion

		#region RankingReward
		private void Init_RankingReward()
		{
			if (m_ILoader == null)
			{
				log.error("gamedb loader is not initialized");
				return;
			}

            m_ILoader.LoadManager(DB_RankingReward, "RankingReward");
            m_ILoader.LoadManager(DB_RankingSeasons, "RankingSeasons");
        }

        /// <summary>
        /// Collects every reward row whose inclusive MinRank..MaxRank covers the rank, so
        /// overlapping rows all apply. No match gives an empty list.
        /// </summary>
        public List<GDS_RankingReward> GetRankingReward(int rank)
        {
            var retVal = new List<GDS_RankingReward>();
            foreach (var e in DB_RankingReward.DataList.Values)
            {
                if (e.MinRank <= rank && e.MaxRank >= rank) retVal.Add(e);
            }
            return retVal;
        }

        public int GetRankingSeasonNoByDateTime(DateTime utc_dt)
        {
            // https://ko.wikipedia.org/wiki/%ED%98%91%EC%A0%95_%EC%84%B8%EA%B3%84%EC%9D%98_UTC_%EC%98%A4%ED%94%84%EC%85%8B_%EB%AA%A9%EB%A1%9D
            DateTime korea_dt = util.time.convert_utc_to_timezone(utc_dt, "Korea Standard Time");

            int retVal = -1;
            // Walks seasons in DataList order, keeping the last one whose start is at or before
            // the converted time, and stops at the first later start once a season has been found.
            // This relies on rows being in ascending start order. With starts T1 < T2 and a time
            // between them, season 1 is kept and the loop stops at season 2. The result is -1 when
            // no season has started.
            foreach (var e in DB_RankingSeasons.DataList.Values)
            {
                // A BASE_DATE that fails to parse leaves season_start_dt at DateTime.MinValue, so
                // that row always counts as already started.
                DateTime.TryParse(e.BASE_DATE, out var season_start_dt);
                if (korea_dt >= season_start_dt)
                {
                    retVal = e.SEASON;
                }
                else if (retVal > -1 && korea_dt < season_start_dt)
                {
                    break;
                }
            }
            return retVal;
        }


        #endregion
        #region Skill
        private void Init_Skill(string resFilePlayerBuff = null, string resFileBlockBuff = null, string resFileStarCardSkill = null, string resFileSMCardSkill = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(DB_PlayerBuff, "PlayerBuff");
            m_ILoader.LoadManager(DB_BlockBuff, "BlockBuff");
            m_ILoader.LoadManager(DB_StarCardSkill, "StarCardSkill");
            m_ILoader.LoadManager(DB_SMCardSkill, "SMCardSkill");
            // Builds MergedSkillStarCard from DB_StarCardSkill, so it must follow the
            // StarCardSkill load above.
            SetupSkillStarCard();
        }
        public GDS_PlayerBuff FindPlayerBuff(int ID)
        {
            if (DB_PlayerBuff.DataList.ContainsKey(ID))
            {
                return DB_PlayerBuff.DataList[ID];
            }
            return null;
        }

        /// <summary>
        /// Name lookups here and below use ordinal, case-sensitive string.Equals and return the
        /// first match in DataList order.
        /// </summary>
        public GDS_PlayerBuff FindPlayerBuff_FromBuffName(string BuffName)
        {
            foreach(var pair in DB_PlayerBuff.DataList)
            {
                if (pair.Value.Name.Equals(BuffName))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        public GDS_BlockBuff FindBlockBuff(int ID)
        {
            if (DB_BlockBuff.DataList.ContainsKey(ID))
            {
                return DB_BlockBuff.DataList[ID];
            }
            return null;
        }

        public GDS_BlockBuff FindBlockBuff_FromBuffName(string BuffName)
        {
            foreach (var pair in DB_BlockBuff.DataList)
            {
                if (pair.Value.Name.Equals(BuffName))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Goes through the merged map, so the key is the skill's SkillID, not the row id. Null is
        /// returned when either the skill or that trigger is absent.
        /// </summary>
        public GDS_StarCardSkill FindStarCardSkill(int SkillID, GDE_SCSK_TriggerType TriggerType)
        {
            if (MergedSkillStarCard.ContainsKey(SkillID))
            {
                if (MergedSkillStarCard[SkillID].ContainsKey(TriggerType))
                    return MergedSkillStarCard[SkillID][TriggerType];
            }
            return null;
        }

        /// <summary>
        /// Among all trigger rows for the skill, picks the one with the lowest row ID. Null is
        /// returned when the skill is unknown.
        /// </summary>
        public GDS_StarCardSkill FindStarCardSkill_Main(int SkillID)
        {
            GDS_StarCardSkill main = null;
            if (MergedSkillStarCard.ContainsKey(SkillID))
            {
                foreach (var pair in MergedSkillStarCard[SkillID])
                {
                    if(main == null || main.ID > pair.Value.ID)
                    {
                        main = pair.Value;
                    }
                }
            }
            return main;
        }

        /// <summary>
        /// Returns the same row as FindStarCardSkill_Main.
        /// </summary>
        public GDS_StarCardSkill FindStarCardSkill_UIMain(int SkillID)
        {
            return FindStarCardSkill_Main(SkillID);
        }

        public GDS_StarCardSkill FindStarCardSkill_FromSkillName(string SkillName)
        {
            foreach (var pair in DB_StarCardSkill.DataList)
            {
                if (pair.Value.Name.Equals(SkillName))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Card, then its passive-trigger skill, then, when the skill type is BlockPassive, the
        /// block buff keyed by the skill's SkillID. Only a buff flagged IsPassive is returned; a
        /// clear flag logs an error and falls through to null. Any other skill type, or a missing
        /// card or skill, also gives null.
        /// </summary>
        public GDS_BlockBuff GetPassiveSkillFromStarCardID(int StarCardID)
        {
            var card = FindStarCard(StarCardID);
            if (card != null)
            {

                var skill = FindStarCardSkill(card.SkillID, GDE_SCSK_TriggerType.GDE_SCSK_TRIGGER_Passive);
                if (skill != null)
                {
                    if (skill.SkillType == GDE_SCSK_SkillType.GDE_SCSK_BlockPassive)
                    {
                        //블럭용 패시브스킬이라면 실제 스킬 정보는 Block_Buff에 담겨져 있다.
                        var tmp = FindBlockBuff(skill.SkillID);

                        // The block buff for a BlockPassive skill must exist, since it is
                        // dereferenced without a null check.
                        if (tmp.IsPassive)
                            return tmp;
                        else
                            log.error("GetPassiveSkillFromStarCardID() ==> OFF IsPassive");

                    }
                }

            }
            return null;
        }

        private void SetupSkillStarCard()
        {
            // Groups the star-card skill rows by SkillID, then by trigger type, creating each
            // inner dictionary on first sight of a SkillID.
            foreach (var pair in DB_StarCardSkill.DataList)
            {
                GDS_StarCardSkill skill = pair.Value;
                if (!MergedSkillStarCard.ContainsKey(skill.SkillID))
                {
                    MergedSkillStarCard.Add(skill.SkillID, new Dictionary<GDE_SCSK_TriggerType, GDS_StarCardSkill>());
                }

                // Dictionary.Add throws when two rows share both SkillID and TriggerType, so each
                // pair must be unique in the table.
                MergedSkillStarCard[skill.SkillID].Add(skill.TriggerType, skill);
            }
        }

        public GDS_SMCardSkill FindSMCardSkill(int SkillID)
        {
            if (DB_SMCardSkill.DataList.ContainsKey(SkillID))
            {
                return DB_SMCardSkill.DataList[SkillID];
            }
            return null;
        }

        public GDS_SMCardSkill FindSMCardSkill_FromSkillName(string SkillName)
        {
            foreach (var pair in DB_SMCardSkill.DataList)
            {
                if (pair.Value.Name.Equals(SkillName))
                {
                    return pair.Value;
                }
            }
            return null;
        }
        #endregion

        #region SCMCard
        private void Init_SMCard(string resFileSMCard = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }
            m_ILoader.LoadManager(DB_SMCard, "SMCard");
        }

        public GDS_SMCard FindSMCard(int id)
        {
            if (DB_SMCard.DataList.ContainsKey(id))
            {
                return DB_SMCard.DataList[id];
            }

            return null;
        }

        /// <summary>
        /// Rows with GDE_SMCARD_None type are left out.
        /// </summary>
        public void GetAllSMCard(ref List<GDS_SMCard> AllSMCards)
        {
            AllSMCards.Clear();
            foreach (var pair in DB_SMCard.DataList)
            {
                if (pair.Value.CardType != GDE_SMCardType.GDE_SMCARD_None)
                {
                    AllSMCards.Add(pair.Value);
                }
            }
        }
        #endregion

        #region Reward
        private void Init_Reward(string resFileStarCard = null, string resFileStarCardAbility = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }
            m_ILoader.LoadManager(DB_Reward, "Reward");
            m_ILoader.LoadManager(DB_RewardMultiple, "RewardMultiple");
            m_ILoader.LoadManager(DB_RewardItemSet, "RewardItemSet");
            // Loads "TutorialBlackcardList" a second time, into DB_TutorialBlackCardList, a
            // manager separate from the one Init_Tutorial fills.
            m_ILoader.LoadManager(DB_TutorialBlackCardList, "TutorialBlackcardList");
		}

        /// <summary>
        /// This table is keyed by the user grade enum itself rather than an int id.
        /// </summary>
        public GDS_Reward FindReward(GDE_UserGrade UserGrade)
        {
            if (DB_Reward.DataList.ContainsKey(UserGrade))
                return DB_Reward.DataList[UserGrade];
            return null;
        }

        public GDS_RewardMultiple FindRewardMultiple(GDE_RewardMultipleType PramType)
        {
            if (DB_RewardMultiple.DataList.ContainsKey(PramType))
                return DB_RewardMultiple.DataList[PramType];
            return null;
        }

        /// <summary>
        /// Clears the caller's list and adds every item-set row of the group, in DataList order.
        /// </summary>
        public void GetAllRewardItemSetByGroupID(int group_id, ref List<GDS_RewardItemSet> all_items)
        {
            all_items.Clear();
            foreach (var pair in DB_RewardItemSet.DataList)
            {
                if (pair.Value.GroupID == group_id)
                {
                    all_items.Add(pair.Value);
                }
            }
        }

        /// <summary>
        /// Picks one reward row of the group at random, weighted by Prob, and turns it into a
        /// character item. An unknown group returns null before any drawing.
        /// </summary>
        public GDS_CharacterItem DetermineRewardItemSet(int group_id)
        {
            List<GDS_RewardItemSet> RewardItemSetList = new List<GDS_RewardItemSet>();
            GetAllRewardItemSetByGroupID(group_id, ref RewardItemSetList);
            if (RewardItemSetList.Count == 0)
                return null;

            List<int> ProbTable = new List<int>();

            // Each row's ID is repeated Prob times. Row A with Prob 3 and row B with Prob 1 give
            // [A, A, A, B], so A is drawn three times in four. A negative Prob makes
            // Enumerable.Repeat throw.
            RewardItemSetList.ForEach(e => 
            ProbTable.AddRange(
                Enumerable.Repeat(e.ID,e.Prob).ToList()
                ));

            System.Random r = new System.Random((int)System.DateTime.UtcNow.Ticks);
            // The index is r.Next() modulo the table size, always in range. When every Prob is 0
            // the table is empty and the modulo throws DivideByZeroException.
            int selected = ProbTable.Shuffle().ElementAt(r.Next()%ProbTable.Count);

            var find_data = RewardItemSetList.Where(e=> e.ID ==selected ).SingleOrDefault();
            // The row's ItemID is passed as the group id to FindItem, which matches GroupID and
            // Grade; the chosen ID must be unique in the group for SingleOrDefault.
            return FindItem(find_data.ItemID, find_data.ItemGrade);
        }
        #endregion

        #region StarCard

        private void Init_StarCard(string resFileStarCard = null, string resFileStarCardAbility = null)
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(DB_StarCard, "StarCard");
            m_ILoader.LoadManager(DB_StarCardAbility, "StarCardAbility");
            m_ILoader.LoadManager(DB_StarCardUpgrade, "StarCardUpgrade");
            m_ILoader.LoadManager(DB_StarCardScore, "StarCardScore");
            m_ILoader.LoadManager(DB_StarCardEvolve, "StarCardEvolve");
            m_ILoader.LoadManager(DB_StarCardSetEffect, "SetBuff");

            m_ILoader.LoadManager(DB_StarCardBack, "StarCardBack");
            // Star-card backs and the solo ghost-city table are loaded here together with the
            // star-card tables.
            m_ILoader.LoadManager(DB_SoloGhostCity, "SoloMatch_GhostCity");
		}

        public GDS_StarCard FindStarCard(int id)
        {
            if (DB_StarCard.DataList.ContainsKey(id))
            {
                return DB_StarCard.DataList[id];
            }

            return null;
        }

        public GDS_StarCardAbility FindStarCardAbility(int id)
        {
            if (DB_StarCardAbility.DataList.ContainsKey(id))
            {
                return DB_StarCardAbility.DataList[id];
            }

            return null;
        }

        /// <summary>
        /// Returns every evolve row whose GroupID matches, or an empty list; the row key is not
        /// used.
        /// </summary>
        public List<GDS_StarCardEvolve> FindStarCardEvolve(int id)
        {
            List<GDS_StarCardEvolve> Evolve = new List<GDS_StarCardEvolve>();
            foreach (var pair in DB_StarCardEvolve.DataList)
            {
                if (pair.Value.GroupID == id)
                    Evolve.Add(pair.Value);
            }

            return Evolve;
        }

        /// <summary>
        /// Matches the row's own ID field and returns the first hit, or null.
        /// </summary>
        public GDS_StarCardEvolve FindStarCardEvolveByBlackcardID(int id)
        {
            foreach (var pair in DB_StarCardEvolve.DataList)
            {
                if (pair.Value.ID == id)
                    return pair.Value;
            }

            return null;
        }

        /// <summary>
        /// Returns the first upgrade row matching both group and grade in DataList order, or null.
        /// </summary>
        public GDS_StarCardUpgrade FindStarCardUpgrade(int group_id, GDE_StarCardGrade grade)
        {
            foreach (var pair in DB_StarCardUpgrade.DataList)
            {
                if (pair.Value.GroupID == group_id && pair.Value.Grade == grade)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Overwrites SkillID on every loaded star-card row. FindStarCard returns these same row
        /// objects, so every later lookup sees the new id until the tables are loaded again.
        /// </summary>
        public void ChangeAllStarcardSkillID_ForTest(int SkillID)
        {
            foreach (var pair in DB_StarCard.DataList)
            {
                pair.Value.SkillID = SkillID;
            }
        }

        public void GetAllStarCard(ref List<GDS_StarCard> AllStarCards)
        {
            AllStarCards.Clear();
            foreach (var pair in DB_StarCard.DataList)
            {
                AllStarCards.Add(pair.Value);
            }
        }

        public List<GDS_StarCard> GetAllRGradeStarCard()
        {
            // Selects rows whose CardType is BlackCard, returned as a new list on each call.
            return DB_StarCard.DataList.Where(e => e.Value.CardType == GDE_StarCardType.GDE_SCT_BlackCard).Select(e => e.Value).ToList();
        }

        /// <summary>
        /// Clears the caller's list and adds the ID of each card of the given type.
        /// </summary>
        public void GetAllStarCardIDs(GDE_StarCardType CardType, ref List<int> AllStarCardIDs)
        {
            AllStarCardIDs.Clear();
            foreach (var pair in DB_StarCard.DataList)
            {
                if (pair.Value.CardType == CardType)
                    AllStarCardIDs.Add(pair.Value.ID);
            }
        }


        #endregion

        #region Setbuff (StarCardSetEffect)
        /// <summary>
        /// Clears the caller's list and adds every set-effect row, in DataList order.
        /// </summary>
        public void GetAllSetEffect(ref List<GDS_SetBuff> all_set_effect_list)
        {
            all_set_effect_list.Clear();
            foreach (var pair in DB_StarCardSetEffect.DataList)
            {
                all_set_effect_list.Add(pair.Value);
            }
        }

        public GDS_SetBuff FindSetEffect(int id)
        {
            if (DB_StarCardSetEffect.DataList.ContainsKey(id))
            {
                return DB_StarCardSetEffect.DataList[id];
            }
            return null;
        }

        /// <summary>
        /// Compares against InName, not Name, with an ordinal, case-sensitive match.
        /// </summary>
        public GDS_SetBuff FindSetEffect_FromBuffName(string buff_name)
        {
            foreach (var pair in DB_StarCardSetEffect.DataList)
            {
                if (pair.Value.InName.Equals(buff_name))
                {
                    return pair.Value;
                }
            }
            return null;
        }
        #endregion

        #region starcard_back
        public GDS_StarCardBack FindStarCardBack(int _id)
        {
            if (DB_StarCardBack.DataList.ContainsKey(_id))
            {
                return DB_StarCardBack.DataList[_id];
            }
            return null;
        }
        #endregion


        #region SoloMatch
        /// <summary>
        /// Returns the first ghost-city row for the grade in DataList order, or null.
        /// </summary>
        public GDS_SoloMatch_GhostCity FindSoloMatchGhostCity(GDE_UserGrade u_grade)
        {
            foreach(var pair in DB_SoloGhostCity.DataList)
            {
                if (pair.Value.UserGrade == u_grade)
                    return pair.Value;
            }

            return null;

        }
        #endregion

        #region Shop
        private void Init_Shop()
        {
            if (m_ILoader == null)
            {
                log.error("gamedb loader is not initialized");
                return;
            }

            m_ILoader.LoadManager(DB_Shop, "Shop");
            m_ILoader.LoadManager(DB_PackageGoods, "PackageGoods");

            m_ILoader.LoadManager(DB_GachaList, "GachaList");
            m_ILoader.LoadManager(DB_GachaCardList, "GachaCardList");
            m_ILoader.LoadManager(DB_GachaRandomList, "GachaRandomList");
            m_ILoader.LoadManager(DB_GachaCharacterList, "GachaCharacterList");
            m_ILoader.LoadManager(DB_GachaDiceList, "GachaDiceList");
            m_ILoader.LoadManager(DB_DualPriceList, "DualPrice");
            m_ILoader.LoadManager(DB_GachaCardRate, "GachaCardRate");

            m_ILoader.LoadManager(DB_DailyDiaPackage, "DailyDiaPackage");
        }

        /// <summary>
        /// Leaves out disabled rows and returns new GDS_Shop objects built from the listed fields,
        /// so callers editing the results do not change the table rows. Any field not listed keeps
        /// its default value in the copy.
        /// </summary>
        public List<GDS_Shop> FindAllShop()
        {
            return DB_Shop.DataList.Values.Where(r=>r.Disable == false).Select(x=>new GDS_Shop() { 
            ID = x.ID,InName = x.InName,MainCategoryType = x.MainCategoryType,SubCategoryType = x.SubCategoryType,PriceType = x.PriceType,Price = x.Price,Price_USD = x.Price_USD,BillingCode = x.BillingCode,
            GoodsType = x.GoodsType,GoodsValue = x.GoodsValue,GoodsBonusValue = x.GoodsBonusValue,DailyLimit = x.DailyLimit,WeeklyLimit = x.WeeklyLimit,MonthlyLimit = x.MonthlyLimit,
            EventLimit = x.EventLimit,AccountLimit = x.AccountLimit,FreeCycle = x.FreeCycle,Disable = x.Disable,Icon = x.Icon,SaleType = x.SaleType,RotationLimit = x.RotationLimit}).ToList();
        }

        public GDS_Shop FindShop(int id)
        {
            if (DB_Shop.DataList.ContainsKey(id))
            {
                return DB_Shop.DataList[id];
            }
            return null;
        }

        public List<GDS_Shop> FindSubCategoryGoods(GDE_ShopSubCategoryType type)
        {
            // Unlike FindAllShop, this keeps disabled rows and returns the table's own row
            // objects.
            return DB_Shop.DataList.Values.Where(r => r.SubCategoryType == type).ToList();
        }

        public List<GDS_PackageGoods> FindAllPackageGoods(int package_id)
        {
            // Applies the same PackageID filter as FindPackageList, returning an empty list for an
            // unknown package.
            return DB_PackageGoods.DataList.Values.Where(r => r.PackageID == package_id).ToList();
        }

        public GDS_GachaList FindGachaInfo(int id)
        {
            if (DB_GachaList.DataList.ContainsKey(id))
            {
                return DB_GachaList.DataList[id];
            }
            return null;
        }

        public GDS_GachaList FindGachaInfo(GDE_ShopGachaType gacha_type)
        {
            // Finds the gacha by type. SingleOrDefault returns null when none matches and throws
            // when two rows share a GachaType.
            var find_data = DB_GachaList.DataList.Values.Where(r => r.GachaType == gacha_type).SingleOrDefault();
            return find_data;
        }

        public List<GDS_GachaCardList> FindGachaCardList(int list_id)
        {
            return DB_GachaCardList.DataList.Values.Where(r => r.ListID == list_id).ToList();
        }

        public List<GDS_GachaRandomList> FindGachaRandomList(int group_id)
        {
            // The group_id argument is compared with each row's ListID.
            return DB_GachaRandomList.DataList.Values.Where(r => r.ListID == group_id).ToList();
        }

        public List<GDS_PackageGoods> FindPackageList(int package_id)
        {
            return DB_PackageGoods.DataList.Values.Where(r => r.PackageID == package_id).ToList();
        }

        public GDS_DualPrice FindDualPrice(int id)
        {
            if (DB_DualPriceList.DataList.ContainsKey(id))
            {
                return DB_DualPriceList.DataList[id];
            }
            return null;
        }

        public List<GDS_DualPrice> FindDualPriceList(int group_id)
        {
            // Returns all dual-price rows in the group; FindDualPrice looks up a single row by its
            // own id.
            return DB_DualPriceList.DataList.Values.Where(r => r.GroupID == group_id).ToList();
        }
        #endregion

        public GDS_DailyDiaPackage FindDailyDiaPackage(int id)
        {
            if (DB_DailyDiaPackage.DataList.ContainsKey(id))
            {
                return DB_DailyDiaPackage.DataList[id];
            }
            return null;
        }

        /// <summary>
        /// Scales a whole-number percentage to a fraction, for example 25 to 0.25f.
        /// </summary>
        public float ConvertPercent(int Val)
        {
            return 0.01f * Val;
        }



	}
}
