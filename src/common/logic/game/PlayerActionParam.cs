/*
 * Encodes and decodes the parameters of each player action request as a flat List<long>, with one
 * MakeParam_ and ParseParam_ pair per action. Make builds a new list in a fixed field order and
 * Parse reads it back by position, so the two methods of a pair must change together or values
 * land in the wrong fields. Variable-length parts are written either as a count followed by
 * fixed-size records, or as a trailing run that fills the rest of the list. Enums and ints are
 * widened to long on the way in and cast back on the way out. A list shorter than its layout makes
 * Parse throw from the list indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace common.logic.game
{
    /// 플레이어 행동요청 관련 파라미터 관리 클래스
    public class PlayerActionParam
    {
        //-------------------------------/
        // @PLAYORDER_CARD_SELECT       /
        //-------------------------------/
        public static List<long> MakeParam_PLAYORDER_CARD_SELECT(long ServerCurrentTimeTick, List<long> AllUserIDs)
        {
            // Layout is [server tick, user IDs in order]; for example, tick 1000 with users 7 and
            // 8 gives [1000, 7, 8].
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            // 카드 선택 시점 서버 시간 큐잉
            UserActionParams.Add(ServerCurrentTimeTick);

            // 유저 전부의 ID를 큐잉 합니다. (차례대로)
            UserActionParams.AddRange(AllUserIDs);

            return UserActionParams;
        }

        /// 해당 리스트를 어떻게 사용할지 알고 있기 때문에 파라미터값을 알아서 세팅해줍니다.
        public static void ParseParam_PLAYORDER_CARD_SELECT(List<long> Params, ref long ServerCurrentTimeTick, ref List<long> AllUserIDs)
        {
            // The caller's list must be non-null because it is cleared before filling. Everything
            // from index 1 onward is taken as a user ID, so the IDs must be the last part of the
            // list.
            AllUserIDs.Clear();

            // 카드 선택 시점 서버 시간 큐잉
            ServerCurrentTimeTick = Params[0];

            // 소유자는 제외하고 담는다.
            for (int i = 1; i < Params.Count; i++)
                AllUserIDs.Add(Params[i]);
        }
        //---------------------------------------/
        // @AIRPLANE_DESTINATION_SELECT         /
        //---------------------------------------/
        public static List<long> MakeParam_AIRPLANE_DESTINATION_SELECT(List<BlockWarningInfo> WarningBlocks)
        {
            // Layout is [count, then Who, Warning, Block per entry], so n warnings take 1 + 3n
            // longs; two warnings give 7 values.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            // 워닝이 있는 블럭을 전송
            UserActionParams.Add(WarningBlocks.Count);
            for (int i = 0; i < WarningBlocks.Count; ++i)
            {
                UserActionParams.Add(WarningBlocks[i].Who); // 소유자
                // The Warning enum is widened to long here; the parser casts it back to
                // WarningType.
                UserActionParams.Add((long)(WarningBlocks[i].Warning)); // 워닝 타입
                UserActionParams.Add(WarningBlocks[i].Block); // 블럭 번호
            }

            return UserActionParams;
        }
        /// 해당 리스트를 어떻게 사용할지 알고 있기 때문에 파라미터값을 알아서 세팅해줍니다.
        public static void ParseParam_AIRPLANE_DESTINATION_SELECT(List<long> Params, ref List<BlockWarningInfo> WarningBlocks)
        {
            WarningBlocks.Clear();
            int idx = 0;
            // Debug.Assert only checks that the count slot exists, and only in debug builds. A
            // count larger than the entries that follow throws ArgumentOutOfRangeException from
            // the list indexer.
            Debug.Assert(Params.Count >= 1, "다이스가 없다...?");
            // idx advances on every read, so the fields must be read in exactly the order Make
            // wrote them: Who, Warning, Block.
            int WarningBlockCount = (int)Params[idx++];
            for (int i = 0; i < WarningBlockCount; ++i)
            {
                var warning = new BlockWarningInfo();
                warning.Who = Params[idx++];
                warning.Warning = (WarningType)Params[idx++];
                // Block was stored as long and is narrowed back to int.
                warning.Block = (int)Params[idx++];
                WarningBlocks.Add(warning);
            }
        }
        //---------------------------------------/
        // @ROLLING_DICE                        /
        //---------------------------------------/
        public static List<long> MakeParam_ROLLING_DICE(List<int> CanFireActiveSkill_BlockIDs, List<BlockWarningInfo> WarningBlocks)
        {
            // Two count-prefixed sections back to back: [skill block count, block IDs..., warning
            // count, (Who, Warning, Block)...]. Blocks {4, 9} with one warning give [2, 4, 9, 1,
            // who, type, block], which is 7 values.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            // 액티브 스킬을 쓸수 있는 블럭을 담아라
            UserActionParams.Add(CanFireActiveSkill_BlockIDs.Count);
            for (int i = 0; i < CanFireActiveSkill_BlockIDs.Count; ++i)
            {
                UserActionParams.Add(CanFireActiveSkill_BlockIDs[i]);
            }

            // 워닝이 있는 블럭을 담아라
            UserActionParams.Add(WarningBlocks.Count);
            for (int i = 0; i < WarningBlocks.Count; ++i)
            {
                UserActionParams.Add(WarningBlocks[i].Who); // 소유자
                UserActionParams.Add((long)(WarningBlocks[i].Warning)); // 워닝 타입
                UserActionParams.Add(WarningBlocks[i].Block); // 블럭 번호
            }
            return UserActionParams;
        }
        /// 해당 리스트를 어떻게 사용할지 알고 있기 때문에 파라미터값을 알아서 세팅해줍니다.
        public static void ParseParam_ROLLING_DICE(List<long> Params, ref List<int> CanFireActiveSkill_BlockIDs, ref List<BlockWarningInfo> WarningBlocks)
        {
            CanFireActiveSkill_BlockIDs.Clear();
            WarningBlocks.Clear();
            int idx = 0;

            // This count decides how many block IDs are read before the warning count; a wrong
            // count shifts every later field.
            int CanFireActiveSkill_BlockCount = (int)Params[idx++];
            for (int i = 0; i < CanFireActiveSkill_BlockCount; ++i)
            {
                CanFireActiveSkill_BlockIDs.Add((int)Params[idx++]);
            }

            // The warning section starts right after the last block ID, at index 1 + skill block
            // count; with two block IDs that is index 3.
            int WarningBlockCount = (int)Params[idx++];
            for (int i = 0; i < WarningBlockCount; ++i)
            {
                var warning = new BlockWarningInfo();
                warning.Who = Params[idx++];
                warning.Warning = (WarningType)Params[idx++];
                warning.Block = (int)Params[idx++];
                WarningBlocks.Add(warning);
            }
        }
        //---------------------------------------/
        // @ROLLING_DICE_TAX                    /
        //---------------------------------------/
        public static List<long> MakeParam_ROLLING_DICE_TAX(int ServerTaxDiceNo)
        {
            // Single-value layout: [tax dice number].
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            // 다이스 번호 전송
            UserActionParams.Add(ServerTaxDiceNo);

            return UserActionParams;
        }
        public static void ParseParam_ROLLING_DICE_TAX(List<long> Params, ref int ServerTaxDiceNo)
        {
            // Only index 0 is read; extra entries are ignored and an empty list throws.
            ServerTaxDiceNo = (int)Params[0];
        }
        //---------------------------------------/
        // @UPGRADE_CONCERT_HALL_SELECT         /
        //---------------------------------------/
        // 건설 가능한 블럭은 모두 큐잉 해놓자
        // 무지성으로 붙이니까 파라미터 개판
        public static List<long> MakeParam_UPGRADE_CONCERT_HALL_SELECT(List<int> CanUpgradeBlockIDs)
        {
            // No count prefix: every element is a block ID and the parser reads the whole list. An
            // empty input gives an empty output list.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            for (int i = 0; i < CanUpgradeBlockIDs.Count; ++i)
                UserActionParams.Add(CanUpgradeBlockIDs[i]);

            return UserActionParams;
        }
        public static void ParseParam_UPGRADE_CONCERT_HALL_SELECT(List<long> Params, ref List<int> CanUpgradeBlockIDs)
        {
            CanUpgradeBlockIDs.Clear();

            // Every entry is narrowed to int, which relies on the list holding nothing but block
            // IDs.
            for (int i = 0; i < Params.Count; ++i)
                CanUpgradeBlockIDs.Add((int)Params[i]);
        }
        //---------------------------------------/
        // @OPEN_AWARD_CONCERTHALL_SELECT       /
        //---------------------------------------/
        // 선택 가능한 블럭은 모두 큐잉 해놓자
        // 무지성으로 붙이니까 파라미터 개판
        public static List<long> MakeParam_OPEN_AWARD_CONCERTHALL_SELECT(List<int> SelectableBlockIDs)
        {
            // Same layout as the upgrade select list: a bare run of block IDs with no count.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            for (int i = 0; i < SelectableBlockIDs.Count; ++i)
                UserActionParams.Add(SelectableBlockIDs[i]);

            return UserActionParams;
        }
        public static void ParseParam_OPEN_AWARD_CONCERTHALL_SELECT(List<long> Params, ref List<int> SelectableBlockIDs)
        {
            SelectableBlockIDs.Clear();

            // Every entry is treated as a selectable block ID; an empty list yields no blocks.
            for (int i = 0; i < Params.Count; ++i)
                SelectableBlockIDs.Add((int)Params[i]);
        }
        //---------------------------------------/
        // @HOST_CONCERTHALL                    /
        //---------------------------------------/

        // 선택 가능한 블럭은 모두 큐잉 해놓자
        // 무지성으로 붙이니까 파라미터 개판
        public static List<long> MakeParam_HOST_CONCERTHALL(List<ConcertHallHostParam> HostInfoList)
        {
            // Layout is [count, then four longs per entry: StarCardInstID, CanBuildGrade,
            // Concert_Reason, SMNation_Resaon], so n entries take 1 + 4n values.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add(HostInfoList.Count); // 카운트
            for (int i = 0; i < HostInfoList.Count; ++i)
            {
                UserActionParams.Add(HostInfoList[i].StarCardInstID);
                UserActionParams.Add((long)HostInfoList[i].CanBuildGrade);
                UserActionParams.Add((long)HostInfoList[i].Concert_Reason);
                UserActionParams.Add((long)HostInfoList[i].SMNation_Resaon);
            }

            return UserActionParams;
        }
        public static void ParseParam_HOST_CONCERTHALL(List<long> Params, ref List<ConcertHallHostParam> HostInfoList)
        {
            HostInfoList.Clear();

            // Entry i starts at index i*4+1 because index 0 holds the count; entry 1, for example,
            // reads indexes 5 to 8.
            int count = (int)Params[0];
            for (int i = 0; i < count; ++i)
            {
                var data = new ConcertHallHostParam();
                data.StarCardInstID = Params[i * 4 + 1];
                data.CanBuildGrade = (GDE_ConcertHallGrade)Params[i * 4 + 2];
                data.Concert_Reason = (WhyCantBuild)Params[i * 4 + 3];
                data.SMNation_Resaon = (WhyCantBuild)Params[i * 4 + 4];

                HostInfoList.Add(data);
            }
        }
        //---------------------------------------/
        // @UPGRADE_CONCERTHALL                 /
        //---------------------------------------/
        public static List<long> MakeParam_UPGRADE_CONCERTHALL(WhyCantBuild Concert_Reason, WhyCantBuild SMNation_Resaon)
        {
            // Fixed two-value layout: [Concert_Reason, SMNation_Resaon].
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add((long)Concert_Reason);
            UserActionParams.Add((long)SMNation_Resaon);

            return UserActionParams;
        }
        public static void ParseParam_UPGRADE_CONCERTHALL(List<long> Params, ref WhyCantBuild Concert_Reason, ref WhyCantBuild SMNation_Resaon)
        {
            // The long is cast through int before the enum; both values were enums widened to long
            // in MakeParam_UPGRADE_CONCERTHALL.
            Concert_Reason = (WhyCantBuild)(int)Params[0];
            SMNation_Resaon = (WhyCantBuild)(int)Params[1];
        }
        //---------------------------------------/
        // @TAKEOVER_CONCERTHALL                /
        //---------------------------------------/
        public static List<long> MakeParam_TAKEOVER_CONCERTHALL(List<ConcertHallHostParam> TakeOverInfoList)
        {
            // Same count-plus-four-per-entry layout as HOST_CONCERTHALL, reusing
            // ConcertHallHostParam for each entry.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add(TakeOverInfoList.Count); // 카운트
            for (int i = 0; i < TakeOverInfoList.Count; ++i)
            {
                UserActionParams.Add(TakeOverInfoList[i].StarCardInstID);
                UserActionParams.Add((long)TakeOverInfoList[i].CanBuildGrade);
                UserActionParams.Add((long)TakeOverInfoList[i].Concert_Reason);
                UserActionParams.Add((long)TakeOverInfoList[i].SMNation_Resaon);
            }

            return UserActionParams;
        }
        public static void ParseParam_TAKEOVER_CONCERTHALL(List<long> Params, ref List<ConcertHallHostParam> TakeOverInfoList)
        {
            TakeOverInfoList.Clear();

            // Entry i begins at i*4+1, past the count at index 0; two entries use indexes 1–4 and
            // 5–8.
            int count = (int)Params[0];
            for (int i = 0; i < count; ++i)
            {
                var data = new ConcertHallHostParam();
                data.StarCardInstID = Params[i * 4 + 1];
                data.CanBuildGrade = (GDE_ConcertHallGrade)Params[i * 4 + 2];
                data.Concert_Reason = (WhyCantBuild)Params[i * 4 + 3];
                data.SMNation_Resaon = (WhyCantBuild)Params[i * 4 + 4];

                TakeOverInfoList.Add(data);
            }
        }
        //---------------------------------------/
        // @REVIVE_CONCERTHALL                  /
        //---------------------------------------/
        public static List<long> MakeParam_REVIVE_CONCERTHALL(long ghostcity_owner_id, long ghostcity_starcard_inst_id, GDE_ConcertHallGrade ghostcity_grade)
        {
            // Fixed three-value layout: [owner ID, star card instance ID, grade].
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add(ghostcity_owner_id);
            UserActionParams.Add(ghostcity_starcard_inst_id);
            UserActionParams.Add((long)ghostcity_grade);

            return UserActionParams;
        }
        public static void ParseParam_REVIVE_CONCERTHALL(List<long> Params, ref long ghostcity_owner_id, ref long ghostcity_starcard_inst_id, ref GDE_ConcertHallGrade ghostcity_grade)
        {
            // The three fields are read in write order by advancing idx.
            int idx = 0;
            ghostcity_owner_id = Params[idx++];
            ghostcity_starcard_inst_id = Params[idx++];
            ghostcity_grade = (GDE_ConcertHallGrade)Params[idx++];
        }
        //---------------------------------------/
        // @SELECT_SKILL_TARGET_BLOCK           /
        //---------------------------------------/
        public static List<long> MakeParam_SELECT_SKILL_TARGET_BLOCK(WhySelectBlock select_Reason, SkillActionType skill_type, long object_id, List<int> selectable_block_list)
        {
            // Three fixed header fields, then a trailing run of block IDs with no count: [reason,
            // skill type, object ID, block IDs...].
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add((long)select_Reason); // 타겟 선택 이유
            UserActionParams.Add((long)skill_type);    // 스킬 효과 타입
            UserActionParams.Add(object_id);       // 효과 시전 오브젝트 ID
            for (int i = 0; i < selectable_block_list.Count; ++i)
                UserActionParams.Add(selectable_block_list[i]); // 선택 가능 블럭 리스트

            return UserActionParams;
        }
        public static void ParseParam_SELECT_SKILL_TARGET_BLOCK(List<long> Params, ref WhySelectBlock select_Reason, ref SkillActionType skill_type, ref long object_id, ref List<int> selectable_block_list)
        {
            selectable_block_list.Clear();

            // The header is read by fixed index. Everything from index 3 onward becomes the block
            // list, so exactly three values yield an empty list.
            select_Reason = (WhySelectBlock)Params[0];
            skill_type = (SkillActionType)Params[1];
            object_id = Params[2];
            for (int i = 3; i < Params.Count; ++i)
                selectable_block_list.Add((int)Params[i]);
        }
        //---------------------------------------/
        // @SELECT_SKILL_TARGET_PLAYER          /
        //---------------------------------------/
        public static List<long> MakeParam_SELECT_SKILL_TARGET_PLAYER(WhySelectPlayer select_reason, SkillActionType skill_type, long object_id, List<long> selectable_player_list)
        {
            // Same shape as the block target list: three header values, then all selectable player
            // IDs appended as they are.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add((long)select_reason); // 타겟 선택 이유
            UserActionParams.Add((long)skill_type);    // 스킬 효과 타입
            UserActionParams.Add(object_id);       // 효과 시전 오브젝트

            UserActionParams.AddRange(selectable_player_list); // 선택 가능 플레이어 리스트

            return UserActionParams;
        }
        public static void ParseParam_SELECT_SKILL_TARGET_PLAYER(List<long> Params, ref WhySelectPlayer select_reason, ref SkillActionType skill_type, ref long object_id, ref List<long> selectable_player_list)
        {
            selectable_player_list.Clear();

            // Player IDs stay long, unlike block IDs, so they need no narrowing.
            select_reason = (WhySelectPlayer)Params[0];
            skill_type = (SkillActionType)Params[1];
            object_id = Params[2];
            for (int i = 3; i < Params.Count; ++i)
            {
                selectable_player_list.Add(Params[i]);
            }
        }
        //---------------------------------------/
        // @USE_SMCARD_YESNO                    /
        //---------------------------------------/
        // 스타로드 카드를 사용할 것인가?
        public static List<long> MakeParam_USE_SMCARD_YESNO(int holdCardID)
        {
            // Single-value layout: [held card ID].
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add(holdCardID);

            return UserActionParams;
        }
        public static void ParseParam_USE_SMCARD_YESNO(List<long> Params, ref int holdCardID)
        {
            // Reads index 0 and narrows it to int.
            holdCardID = (int)Params[0];
        }
        //---------------------------------------/
        // @DISCARD_SMCARD_SELECT				/
        //---------------------------------------/
        // 버릴 스타로드 카드를 선택하시오
        public static List<long> MakeParam_DISCARD_SMCARD_SELECT(int holdCardID, int newCardID)
        {
            // Two-value layout with the held card first and the new card second; the parser relies
            // on this order.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add(holdCardID);
            UserActionParams.Add(newCardID);

            return UserActionParams;
        }
        public static void ParseParam_DISCARD_SMCARD_SELECT(List<long> Params, ref int holdCardID, ref int newCardID)
        {
            // Index 0 is the held card and index 1 the new card.
            holdCardID = (int)Params[0];
            newCardID = (int)Params[1];
        }

        //---------------------------------------/
        // @PAYMENT_METHOD_SELECT				/
        //---------------------------------------/
        // 돈 낼 방법 고르기
        public static List<long> MakeParam_PAYMENT_METHOD_SELECT(SelectPaymentMethodParam PaymentMethodParam)
        {
            // Layout is [Payment, CurrentMoney, CanLoanMoney, disposal count, (BlockID,
            // SellPrice)..., auto count, auto block IDs...]. One sellable block and two auto
            // blocks give 3 + 1 + 2 + 1 + 2 = 9 values.
            List<long> UserActionParams = new List<long>();
            UserActionParams.Clear();

            UserActionParams.Add(PaymentMethodParam.Payment);
            UserActionParams.Add(PaymentMethodParam.CurrentMoney);
            // The loan status is a WhyCanNotLoanMoney enum widened to long.
            UserActionParams.Add((long)PaymentMethodParam.CanLoanMoney);

            // 판매 블럭
            UserActionParams.Add(PaymentMethodParam.CanDisposalBlocks.Count);
            for (int i = 0; i < PaymentMethodParam.CanDisposalBlocks.Count; ++i )
            {
                UserActionParams.Add(PaymentMethodParam.CanDisposalBlocks[i].BlockID);
                UserActionParams.Add(PaymentMethodParam.CanDisposalBlocks[i].SellPrice);
            }

            // 자동 선택 블럭
            UserActionParams.Add(PaymentMethodParam.AutoSelectedBlocks.Count);
            for (int i = 0; i < PaymentMethodParam.AutoSelectedBlocks.Count; ++i)
            {
                UserActionParams.Add(PaymentMethodParam.AutoSelectedBlocks[i]);
            }

            return UserActionParams;
        }
        /// <summary>
        /// Adds to CanDisposalBlocks and AutoSelectedBlocks without clearing them first, so a
        /// reused object keeps entries from earlier parses.
        /// </summary>
        public static void ParseParam_PAYMENT_METHOD_SELECT(List<long> Params, ref SelectPaymentMethodParam PaymentMethodParam)
        {
            int idx = 0;

            PaymentMethodParam.Payment = Params[idx++];
            PaymentMethodParam.CurrentMoney = Params[idx++];
            PaymentMethodParam.CanLoanMoney = (WhyCanNotLoanMoney)Params[idx++];

            // 판매 블럭
            int count = (int)Params[idx++];
            for (int i = 0; i < count; ++i)
            {
                CanDisposalBlockInfo info = new CanDisposalBlockInfo();
                info.BlockID = (int)Params[idx++];
                info.SellPrice = Params[idx++];
                PaymentMethodParam.CanDisposalBlocks.Add(info);
            }

            // 자동 선택 블럭
            int count2 = (int)Params[idx++];
            for (int i = 0; i < count2; ++i)
            {
                PaymentMethodParam.AutoSelectedBlocks.Add((int)Params[idx++]);
            }

            // CanSellBlocks is derived from the disposal count rather than sent, so zero sellable
            // blocks gives false.
            PaymentMethodParam.CanSellBlocks = count > 0;
        }
    }
}
