/*
 * Computes the money amounts of a board game. These cover concert hall hosting, upgrade, takeover
 * and admission prices, resort build, disposal and admission prices, tax, bonus start money, the
 * world tour incentive and mini-game rewards. Each public price method reads live block and player
 * state from GameStatus and table rows from GameDB or the GameDB singleton. It then gathers
 * modifier points from dice and character options, bonus abilities, star cards, equipped items,
 * set effects and player or block buffs, and passes the base price and those points to GameFormula
 * for the final arithmetic. Three lazily filled caches (resort block IDs, resort counts per user,
 * concert block IDs) are the only state kept between calls. The resort counts change only when
 * UpdateAllUserResortCount runs.
 */
using common.dto.game;
using System;
using System.Collections.Generic;
using common.util;
using GDS_Block = GDS_ClientDefine.GDS_Block;
using GDS_BlockBuff = GDS_ClientDefine.GDS_BlockBuff;
using GDS_Character = GDS_ClientDefine.GDS_Character;
using GDS_Dice = GDS_ClientDefine.GDS_Dice;
using GDS_PlayerBuff = GDS_ClientDefine.GDS_PlayerBuff;
using GDS_SetBuff = GDS_ClientDefine.GDS_SetBuff;
using GDS_StarCard = GDS_ClientDefine.GDS_StarCard;
using GDS_StarCardSkill = GDS_ClientDefine.GDS_StarCardSkill;

namespace common.logic.game
{
    /// <summary>
    /// Every price is recomputed from Status and DB on each call, except the resort counts cached
    /// in AllUserResortCount, so results follow the game state as it is at the moment of the call.
    /// </summary>
    public class GameMoneyCalculator
    {
        #region [field], [property] & [constructor]

        /// <summary>
        /// Per-game table access used for block, buff and concert hall price lookups; star card,
        /// character, dice and set effect rows are read through singleton&lt;GameDB&gt;.instance
        /// instead.
        /// </summary>
        protected GameDB DB;
        protected GameStatus Status;
        /// <summary>
        /// Board block whose owner, when on the same team as a concert hall's owner, sets that
        /// hall's global_tv_rate to 1 in CalMoney_AdmissionPrice_GameStatus_CH.
        /// </summary>
        protected int GlobalTVStationBlockID;

        /// <summary>
        /// Filled once from Status.AllBlocks with every GDE_BT_VacationSpot block and never
        /// cleared, so the board layout must not change for the life of this instance.
        /// </summary>
        private List<int> AllResortIDs = new List<int>();
        /// <summary>
        /// Keyed by the account_uid of each entry in Status.AllUsers; GetOwnResortCount fills it
        /// only when empty, so the counts stay as of the last UpdateAllUserResortCount call.
        /// </summary>
        private Dictionary<long, int> AllUserResortCount = new Dictionary<long, int>();
        /// <summary>
        /// GDE_BT_Nation block IDs, filled by whichever of GetOwnConcertCount or
        /// GetSumOfTaxDiscountPoint runs first while the list is empty.
        /// </summary>
        private List<int> AllConcertIDs = new List<int>();

        /// <summary>
        /// Only stores the references; none of the caches are built here, they fill on first use.
        /// </summary>
        public GameMoneyCalculator(GameStatus Status, GameDB DB, int GlobalTVStationBlockID)
        {
            this.DB = DB;
            this.Status = Status;
            this.GlobalTVStationBlockID = GlobalTVStationBlockID;
        }
        #endregion

        #region Concert Hall
        /// <summary>
        /// 콘서트홀 건설비 - 선행 모듈
        /// </summary>
        public long CalMoney_CH_BaseConstructPrice(int BlockID, GDE_ConcertHallGrade FromGrade,  GDE_ConcertHallGrade ToGrade)
        {
            // Sums the per-grade upgrade price for every grade from FromGrade to ToGrade
            // inclusive, so OnAir through the second grade above it makes three DB lookups; if
            // FromGrade is above ToGrade the loop never runs and the result is 0.
            long upgrade_price_sum = 0;

            // Incrementing the enum steps through grades only because grade values are consecutive
            // integers.
            for (GDE_ConcertHallGrade grade = FromGrade; grade <= ToGrade; grade++)
            {
                upgrade_price_sum += DB.GetConcertHall_UpgradePrice(BlockID, Status.GameInfo.ID, grade);
            }

            return upgrade_price_sum;
        }

        /// <summary>
        /// 콘서트홀 건설비 - 선행 모듈, 정책 정의
        /// </summary>
        public long CalMoney_CH_CurrentBaseContructPrice(int BlockID)
        {
            // 블록의 현재 상태 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // Cumulative cost of every grade built so far on the block, from OnAir up to
            // current_grade; takeover price and asset value are both built on this figure.
            return CalMoney_CH_BaseConstructPrice(BlockID, GDE_ConcertHallGrade.GDE_CHG_OnAir, blk_status.current_grade);
        }

        /// <summary>
        /// Same inclusive grade loop as CalMoney_CH_BaseConstructPrice, but each grade's price is
        /// first scaled by its admission rate.
        /// </summary>
        public long CalMoney_CH_BaseConstructPrice_ForAdmission(int BlockID, GDE_ConcertHallGrade FromGrade, GDE_ConcertHallGrade ToGrade)
        {
            long upgrade_price_sum = 0;

            for (GDE_ConcertHallGrade grade = FromGrade; grade <= ToGrade; grade++)
            {
                // The rate table is indexed by (int)grade - 1, so the lowest grade must have the
                // value 1 to land on index 0, and every grade in the range must fall inside the
                // table.
                float admission_rate = GameFormula.CH_GRADE_ADMISSION_RATE[(int)grade - 1];
                // Each scaled term goes through FloatMoneyToInt before it is added, so rounding
                // happens per grade and not once on the total.
                upgrade_price_sum += GameFormula.FloatMoneyToInt(DB.GetConcertHall_UpgradePrice(BlockID, Status.GameInfo.ID, grade) * admission_rate);
            }

            return upgrade_price_sum;
        }

        public long CalMoney_CH_CurrentBaseContructPrice_ForAdmission(int BlockID)
        {
            // 블록의 현재 상태 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // Admission base for the grade the block currently holds, counted from OnAir.
            return CalMoney_CH_BaseConstructPrice_ForAdmission(BlockID, GDE_ConcertHallGrade.GDE_CHG_OnAir, blk_status.current_grade);
        }

        /// <summary>
        /// 콘서트 홀 인수금 
        /// 
        /// 개최비용이지만 {까는경우(최초 건설시), 업그레이드, 공백지역 인수}에 사용
        /// </summary>
        public long CalMoney_CH_HostPrice(long Who, int BlockID, long StarCardInstID, GDE_ConcertHallGrade ToGrade)
        {
            // The payer is also taken as the owner of the star card, so the card is searched for
            // in the payer's own card list.
            return CalMoney_CH_HostPrice_Core(Who, BlockID, Who, StarCardInstID, ToGrade);
        }

        /// <summary>
        /// Keeps the payer (item and set effect discounts) apart from the star card owner (whose
        /// card list holds the instance), and charges the full cumulative price from OnAir through
        /// to_grade.
        /// </summary>
        public long CalMoney_CH_HostPrice_Core(long who, int block_id, long starcard_owner_id, long starcard_inst_id, GDE_ConcertHallGrade to_grade)
        {
            GDE_ConcertHallGrade RealFromGrade = GDE_ConcertHallGrade.GDE_CHG_OnAir;

            long base_construct_price = CalMoney_CH_BaseConstructPrice(block_id, RealFromGrade, to_grade);                          // 건물 비용   (이 함수에서 콘서트홀 기본금을 계산한다.)

            // Returns 0 when starcard_inst_id is not positive or the card is not in
            // starcard_owner_id's list, so a host without a card gets only the item and set effect
            // discounts.
            int starcard_point_charge_host = GetStarCardOptionPoint(starcard_owner_id, starcard_inst_id, GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT);  // 스타카드        (콘서트홀 인수시 비용감소)
            int optoin_point_pay_host = GetItemOptionPoint(who, GDE_ItemSkillType.GDE_ISK_Passive_HostCostDiscount);                              // 아이템           (콘서트홀 개최비 디스카운트)
            int set_buff_point_pay_host = GetSetEffectPoint(who, GDE_SetBuffType.GDE_SBT_HostDiscount);                               // 세트 효과        (콘서트홀 개최비 디스카운트)

            return GameFormula.CalMoney_CH_HostPrice(base_construct_price, starcard_point_charge_host, optoin_point_pay_host, set_buff_point_pay_host);
        }

        /// <summary>
        /// 콘서트 홀에서 빌딩 슬롯 구매시 필요한 초기 인수금을 리턴한다.
        /// </summary>
        /// <param name="building_slot_grade"> 초기로 받는 빌딩슬롯의 레벨</param>
        /// <returns></returns>
        public long CalMoney_CH_HostPrice_ClientUI_BuildingSlot(long who, int block_id, long starcard_inst_id, GDE_ConcertHallGrade building_slot_grade)
        {
            // Same split of payer and star card owner as CalMoney_CH_HostPrice, with the payer
            // used for both.
            return CalMoney_CH_HostPrice_ClientUI_BuildingSlot_Core(who, block_id, who, starcard_inst_id, building_slot_grade);
        }

        public long CalMoney_CH_HostPrice_ClientUI_BuildingSlot_Core(long who, int block_id, long starcard_owner_id, long starcard_inst_id, GDE_ConcertHallGrade building_slot_grade)
        {
            // From and To are the same grade, so only that one grade's price is charged, not the
            // cumulative sum up to it.
            long base_construct_price = CalMoney_CH_BaseConstructPrice(block_id, building_slot_grade, building_slot_grade);         // 해당 레벨만큼의 콘서트홀 비용 지불

            int starcard_point_charge_host = GetStarCardOptionPoint(starcard_owner_id, starcard_inst_id, GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT); // 스타카드        (콘서트홀 인수시 비용감소)
            int optoin_point_pay_host = GetItemOptionPoint(who, GDE_ItemSkillType.GDE_ISK_Passive_HostCostDiscount);                              // 아이템           (콘서트홀 개최비 디스카운트)
            int set_buff_point_pay_host = GetSetEffectPoint(who, GDE_SetBuffType.GDE_SBT_HostDiscount);                               // 세트 효과        (콘서트홀 개최비 디스카운트)

            return GameFormula.CalMoney_CH_HostPrice(base_construct_price, starcard_point_charge_host, optoin_point_pay_host, set_buff_point_pay_host);
        }

        /// <summary>
        /// 콘서트홀 업그레이드 비용
        /// </summary>
        protected long CalMoney_CH_UpgradePrice(long who, int block_id, long starcard_inst_id, GDE_ConcertHallGrade to_grade, GDE_ConcertHallGrade from_grade = 0)
        {
            // from_grade defaults to 0, which works as a marker for "start one grade above the
            // block's current grade".
            long base_construct_price = 0;

            // Example: with current grade value 2 and to_grade 4 the sum covers grades 3 and 4
            // only; a to_grade at or below the current grade gives a base of 0.
            if (from_grade == 0)
            {
                GDE_ConcertHallGrade CurrentGrade = Status.GetBlockStatus(block_id).current_grade;
                base_construct_price = CalMoney_CH_BaseConstructPrice(block_id, CurrentGrade + 1, to_grade);                          // 건물 비용   (이 함수에서 콘서트홀 기본금을 계산한다.)
            }
            else
            {
                // An explicit from_grade prices exactly the given range; callers that pass the
                // same grade twice get a single grade's cost.
                base_construct_price = CalMoney_CH_BaseConstructPrice(block_id, from_grade, to_grade);
            }


            // Unlike the host price Core methods, the star card owner here is the payer who.
            int starcard_point_charge_host = GetStarCardOptionPoint(who, starcard_inst_id, GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT);            // 스타카드           (콘서트홀 인수시 비용감소)
            int optoin_point_pay_host = GetItemOptionPoint(who, GDE_ItemSkillType.GDE_ISK_Passive_HostCostDiscount);                                  // 아이템              (콘서트홀 개최비 디스카운트)
            int set_buff_point_pay_host = GetSetEffectPoint(who, GDE_SetBuffType.GDE_SBT_HostDiscount);                                   // 세트 효과           (콘서트홀 개최비 디스카운트)

            return GameFormula.CalMoney_CH_HostPrice(base_construct_price, starcard_point_charge_host, optoin_point_pay_host, set_buff_point_pay_host);
        }

        /// <summary>
        /// 콘서트홀 업그레이드 비용
        /// </summary>
        public long CalMoney_CH_UpgradePrice_Not_TakeOver(int BlockID, GDE_ConcertHallGrade ToGrade)
        {
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // Prices the upgrade for the block's current owner with the star card already attached
            // to the block.
            return CalMoney_CH_UpgradePrice(blk_status.owner_user_id, BlockID, blk_status.star_card_instance_id, ToGrade);
        }

        /// <summary>
        /// 콘서트홀 업그레이드 비용 - 클라이언트 UI 표시용 함수 
        /// 
        /// 합이 아닌 특정 grade로 업그레이드 하기 위한 비용 반환
        /// 스타 카드 옵션은 고려하지 않는다.
        /// </summary>
        public long CalMoney_CH_UpgradePrice_Not_TakeOver_NoDiscount_ClientUI(int BlockID, GDE_ConcertHallGrade ToGrade)
        {
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // Passing 0 as the card instance drops the star card discount, because
            // GetStarCardOptionPoint returns 0 for a non-positive instance id; item and set effect
            // points depend on what Status returns for user 0.
            return CalMoney_CH_UpgradePrice(0, BlockID, 0, ToGrade);
        }

        /// <summary>
        /// 콘서트홀 업그레이드 비용 - 클라이언트 UI 표시용 함수 
        /// 
        /// 합이 아닌 특정 grade로 업그레이드 하기 위한 비용 반환
        /// 스타 카드 옵션은 고려한다.
        /// </summary>
        public long CalMoney_CH_UpgradePrice_Not_TakeOver_BuildingSlot_ClientUI(int BlockID, GDE_ConcertHallGrade BuildSlotGrade)
        {
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // The slot grade is passed as both from and to, so only that grade's single price is
            // charged, discounted for the current owner and the block's card.
            return CalMoney_CH_UpgradePrice(blk_status.owner_user_id, BlockID, blk_status.star_card_instance_id, BuildSlotGrade, BuildSlotGrade);
        }

        /// <summary>
        /// Uses the card instance passed in rather than the one stored on the block, with Taker as
        /// both payer and card owner.
        /// </summary>
        public long CalMoney_CH_UpgradePrice_After_TakeOver(long Taker, int BlockID, long StarCardInstID, GDE_ConcertHallGrade ToGrade)
        {
            return CalMoney_CH_UpgradePrice(Taker, BlockID, StarCardInstID, ToGrade);
        }

        /// <summary>
        /// 콘서트홀 업그레이드 비용 - 클라이언트 UI 표시용 함수 
        /// 
        /// 합이 아닌 특정 grade로 업그레이드 하기 위한 비용 리턴
        /// </summary>
        /// <param name="Taker"></param>
        /// <param name="BlockID"></param>
        /// <param name="StarCardInstID"></param>
        /// <param name="BuildSlotGrade"></param>
        /// <returns></returns>
        public long CalMoney_CH_UpgradePrice_After_TakeOver_BuildingSlot_ClientUI(long Taker, int BlockID, long StarCardInstID, GDE_ConcertHallGrade BuildSlotGrade)
        {
            // Single-grade variant of the post-takeover upgrade price: from and to are the same
            // grade.
            return CalMoney_CH_UpgradePrice(Taker, BlockID, StarCardInstID, BuildSlotGrade, BuildSlotGrade);
        }

        /// <summary>
        /// 콘서트홀 인수비
        /// </summary>
        public long CalMoney_CH_TakeOverPrice(long taker, int block_id)
        {
            // 현재 건물 상태의 정보
            game_status_block blk_status = Status.GetBlockStatus(block_id);

            // 원 소유주의 정보
            user_info ownerInfo = Status.GetUserInfo(blk_status.owner_user_id);

            // Base is the cumulative build cost of the block's current grade, so a hall upgraded
            // several times costs more to take over.
            long base_construct_price = CalMoney_CH_CurrentBaseContructPrice(block_id);
            // Option points and bonus ability points of the taker's dice and character are summed
            // separately and passed as two inputs.
            int character_point_discount_take_over =                                      // 캐릭터 / 주사위             (콘서트홀 인수비 할인 : '콘서트 인수' 옵션)
                GetCharacterAndDiceOptionPoint(taker, GDE_Option.GDE_OPT_TAKEOVER_DISCOUNT);
            int character_point_discount_take_over_ability =                              // 캐릭터 / 주사위             (콘서트홀 인수비 할인 : '협상' 능력)
                GetCharacterAndDiceBonusAbilityPoint(taker, GDE_AbilityType.GDE_ABT_Takeover_Discount);  
            int item_point_discount_take_over =                                           // 아이템                     (콘서트홀 인수비 할인)
                GetItemOptionPoint(taker, GDE_ItemSkillType.GDE_ISK_Passive_TakeOverCostDiscount);
            int set_buff_point_discount_take_over =                                       // 세트 효과                  (콘서트홀 인수비 할인)
                GetSetEffectPoint(taker, GDE_SetBuffType.GDE_SBT_TakeoverDiscount);
            // This set effect belongs to the current owner, not the taker, so the owner's deck can
            // raise what the taker pays.
            int set_buff_point_charge_of_taker_ower =                                       // 세트 효과                  (콘서트홀 인수비 증가)
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_TakeoverIncrease);

            // Stays 0 unless the block's passive buff matches the type below and the block has a
            // star card that can be found.
            float block_buff_rate_discount_take_over = 0;                                 // 건물 버프                     (콘서트홀 인수비 할인 1랭크)

            // CheckBuff_Block accepts a match on either the passive or the active slot, but the
            // data lookup below reads only the passive slot, so a match on the active slot alone
            // leaves the rate at 0.
            if (CheckBuff_Block(block_id, GDE_BlockBuffType.GDE_BBT_None))
            {
                GDS_BlockBuff BlockBuff = GetBlockPassiveBuff_RawData(blk_status, GDE_BlockBuffType.GDE_BBT_None);
                if(BlockBuff != null)
                {
                    star_card starcard = Status.FindStarCard(blk_status.star_card_instance_id);
                    if (starcard != null)
                    {
                        // The buff parameter column is chosen by the grade of the block's star
                        // card and treated as a percent: a parameter of 20 adds 0.2.
                        int discount = GetBlockBuffParam(BlockBuff.ID, starcard.grade);
                        block_buff_rate_discount_take_over += discount * 0.01f;
                    }
                }
                
            }

            // The discount points and the block buff rate go to GameFormula alongside the owner's
            // set effect increase; the combining rules live there.
            return GameFormula.CalMoney_CH_TakeOverPrice(base_construct_price, character_point_discount_take_over, character_point_discount_take_over_ability,
                                                         block_buff_rate_discount_take_over, item_point_discount_take_over, set_buff_point_discount_take_over, set_buff_point_charge_of_taker_ower);
        }

        /// <summary>
        /// 콘서트홀 매각비
        /// </summary>
        public long CalMoney_CH_DisposalPrice(int BlockID)
        {
            // 현재 건물 상태의 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // 원 소유주의 정보
            user_info OwnerInfo = Status.GetUserInfo(blk_status.owner_user_id);

            // 콘서트홀 베이스 건설 가격
            long base_construct_price =                                                   // 건물           (이 함수에서 콘서트홀 기본금을 계산한다.)
                CalMoney_CH_CurrentBaseContructPrice(BlockID);

            // (모든 보유 콘서트홀의)스타카드 옵션에 의해서 나오는 콘서트홀 매각 비용 감소비용
            int starcard_disposal_price =                                                 // 스타카드
                GetStarCardOptionPoint(OwnerInfo, blk_status.star_card_instance_id, GDE_StarCardOption.GDE_SCO_DISPOSAL_EXTRA_CHARGE);

            // 매각 실행
            return GameFormula.CalMoney_CH_DisposalPrice(base_construct_price, starcard_disposal_price);
        }

        /// <summary>
        /// 콘서트홀 통행료
        /// </summary>
        public long CalMoney_CH_AdmissionPrice
                    (int block_id, long geust, ref AdmissionZeroReason zero_reason, ref AdmissionZeroExtraInfo zero_info)
        {
            // 현재 건물 상태의 정보
            game_status_block blk_status = Status.GetBlockStatus(block_id);

            // 원 소유주의 정보
            user_info OwnerInfo = Status.GetUserInfo(blk_status.owner_user_id);

            // 선행 조건 검사(0이 되는 경우)
            zero_reason = CalMoneyHelper_Admission_CheckZero_CH(block_id, ref zero_info);
            // Zero cases end the calculation before any price work; zero_reason is assigned on
            // both paths, and zero_info is filled only when the caller passed a non-null object.
            if (zero_reason != AdmissionZeroReason.None) return 0;



            // 콘서트홀 베이스 건설 가격 
            long base_construct_price =                                                    // 건물                 (콘서트홀 베이스 건설 가격)
                CalMoney_CH_CurrentBaseContructPrice_ForAdmission(block_id);

            // 건물 상태
            int award_count = 0;
            bool is_monopoly = false;
            float monopoly_price_rate = 0;
            float festival_rate = 0;
            float global_tv_rate = 0;

            // Copies award count and monopoly flag from the block; festival and global TV come
            // back as 0 or 1 flags.
            CalMoney_AdmissionPrice_GameStatus_CH(blk_status, ref award_count, ref is_monopoly, ref festival_rate, ref global_tv_rate);

            if (is_monopoly)
            {
                // The block's monopoly rate is read only for monopoly halls; otherwise the rate
                // passed on stays 0.
                monopoly_price_rate = DB.FindBlock(block_id).MonopolyRate;                // 콘서트 확장 (Global)
            }

            int starcard_point_charge_admission_inc = 0;
            int startcard_point_monopoly_inc = 0;

            // Admission and monopoly increase points come from the card attached to the block,
            // looked up in the owner's card list.
            CalMoneyHelper_AdmissionPrice_StarCard(OwnerInfo, blk_status.star_card_instance_id, ref starcard_point_charge_admission_inc, ref startcard_point_monopoly_inc);
            float block_buff_inc_rate = 0;
            float block_buff_dec_rate = 0;
            
            // The helper resets both rates to 0 itself before adding, so the initial values above
            // carry no weight.
            CalMoneyHelper_AdmissionPrice_Buff_Block(blk_status, ref block_buff_inc_rate, ref block_buff_dec_rate);


            int geust_option_pay_admission_discount_point = 0;
            int geust_bonus_pay_admission_discount_point = 0;
            float geust_buff_inc_rate = 0;
            float geust_buff_dec_rate = 0;
            // A guest of 0 yields zero points; guest rates come from the guest's single active
            // player buff.
            CalMoneyHelper_AdmissionPrice_Geust(geust, ref geust_option_pay_admission_discount_point, ref geust_bonus_pay_admission_discount_point, 
                ref geust_buff_inc_rate, ref geust_buff_dec_rate);

            // 방문자의 아이템 카드 정보
            int item_point_discount_pay_admission =                                         // 아이템            (콘서트홀 통행료 디스카운트 옵션)
                GetItemOptionPoint(geust, GDE_ItemSkillType.GDE_ISK_Passive_AdmissionDiscount);
            // Every set effect lookup returns the Param of the first deck buff of that type only;
            // four are read from the owner's deck and the last from the guest's.
            int set_buff_point_inc_admission =                                              // 세트 효과         (콘서트홀 통행료 증가)
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_ChargeAdmissionIncrease);
            int set_buff_point_inc_monopoly =                                               // 세트 효과         (콘서트 독과점 통행료 증가)                       
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_MonopolyIncrease);
            int set_buff_point_dec_admission =                                              // 세트 효과         (콘서트홀 통행료 감소)                                 
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_GlobalTVBonus);
            int set_buff_point_dec_monopoly =                                               // 세트 효과         (콘서트 독과점 통행료 감소)
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_AwardBonus);
            int set_buff_point_discount_geust =                                             // 세트 효과         (콘서트홀 관객의 통행료 디스카운트)
                GetSetEffectPoint(geust, GDE_SetBuffType.GDE_SBT_PayAdmissionDiscount);

            // All twenty values are passed by position, and many share a type, so a swapped
            // argument still compiles; keep this order matched to
            // GameFormula.CalMoney_CH_AdmissionPrice.
            long res = GameFormula.CalMoney_CH_AdmissionPrice(
                base_construct_price, 
                award_count, is_monopoly, monopoly_price_rate, festival_rate, global_tv_rate,
                starcard_point_charge_admission_inc, startcard_point_monopoly_inc,
                block_buff_inc_rate, block_buff_dec_rate,
                geust_option_pay_admission_discount_point, geust_bonus_pay_admission_discount_point,
                geust_buff_inc_rate, geust_buff_dec_rate, item_point_discount_pay_admission, set_buff_point_inc_admission, 
                set_buff_point_inc_monopoly, set_buff_point_dec_admission, set_buff_point_dec_monopoly,
                set_buff_point_discount_geust);

            return res;
        }

        /// <summary>
        /// The would-be host is taken as the owner of the new star card as well.
        /// </summary>
        public long CalMoney_CH_AdmissionPrice_If_Host_ClientUI(int BlockID, long Owner_If_Host, long NewHost_StarCardInstID, GDE_ConcertHallGrade ToGrade)
        {
            return CalMoney_CH_AdmissionPrice_If_Host_ClientUI_Core(BlockID, Owner_If_Host, Owner_If_Host, NewHost_StarCardInstID, ToGrade);
        }

        /// <summary>
        /// Estimates the admission a hall would charge if Owner_If_Host hosted it at ToGrade. No
        /// zero-reason checks run, so an empty or buffed-free block still shows a price. The base
        /// runs from OnAir to ToGrade with admission rates, and every guest, item and set effect
        /// input is 0.
        /// </summary>
        public long CalMoney_CH_AdmissionPrice_If_Host_ClientUI_Core(int BlockID, long Owner_If_Host, long StarCardOwnerID, long NewHost_StarCardInstID, GDE_ConcertHallGrade ToGrade)
        {
            // 현재 건물 상태의 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // 원 소유주의 정보
            user_info ownerInfo_if_host = Status.GetUserInfo(Owner_If_Host);
            // 스타카드 소유주의 정보
            user_info starcardownerInfo = Status.GetUserInfo(StarCardOwnerID);
            



            // 콘서트홀 베이스 건설 가격 
            long base_construct_price =                                                    // 건물                 (콘서트홀 베이스 건설 가격)
                CalMoney_CH_BaseConstructPrice_ForAdmission(BlockID, GDE_ConcertHallGrade.GDE_CHG_OnAir, ToGrade );

            // 건물 상태
            int award_count = 0;
            bool is_monopoly = false;
            float monopoly_price_rate = 0;
            float festival_rate = 0;
            float global_tv_rate = 0;

            // Award, monopoly, festival and TV flags still come from the block's live state; the
            // TV team check uses the block's current owner_user_id, not Owner_If_Host.
            CalMoney_AdmissionPrice_GameStatus_CH(blk_status, ref award_count, ref is_monopoly, ref festival_rate, ref global_tv_rate);

            if (is_monopoly)
            {
                monopoly_price_rate = DB.FindBlock(BlockID).MonopolyRate;                // 콘서트 확장 (Global)
            }

            int starcard_point_charge_admission_inc = 0;
            int startcard_point_monopoly_inc = 0;

            // Star card points come from the StarCardOwnerID card list using the new card
            // instance, not the block's current card.
            CalMoneyHelper_AdmissionPrice_StarCard(starcardownerInfo, NewHost_StarCardInstID, ref starcard_point_charge_admission_inc, ref startcard_point_monopoly_inc);
            float block_buff_inc_rate = 0;
            float block_buff_dec_rate = 0;

            CalMoneyHelper_AdmissionPrice_Buff_Block(blk_status, ref block_buff_inc_rate, ref block_buff_dec_rate);


            int geust_option_pay_admission_discount_point = 0;
            int geust_bonus_pay_admission_discount_point = 0;
            float geust_buff_inc_rate = 0;
            float geust_buff_dec_rate = 0;

            // These fixed zeros keep the call identical in shape to the live admission path while
            // leaving out every guest, item and set effect modifier.
            int item_point_discount_pay_admission =                                         // 아이템            (콘서트홀 통행료 디스카운트 옵션)
                0;
            int set_buff_point_inc_admission =                                              // 세트 효과         (콘서트홀 통행료 증가)
                0;
            int set_buff_point_inc_monopoly =                                               // 세트 효과         (콘서트 독과점 통행료 증가)                       
                0;
            int set_buff_point_dec_admission =                                              // 세트 효과         (콘서트홀 통행료 감소)                                 
                0;
            int set_buff_point_dec_monopoly =                                               // 세트 효과         (콘서트 독과점 통행료 감소)
                0;
            int set_buff_point_discount_geust =                                             // 세트 효과         (콘서트홀 관객의 통행료 디스카운트)
                0;

            long res = GameFormula.CalMoney_CH_AdmissionPrice(
                base_construct_price,
                award_count, is_monopoly, monopoly_price_rate, festival_rate, global_tv_rate,
                starcard_point_charge_admission_inc, startcard_point_monopoly_inc,
                block_buff_inc_rate, block_buff_dec_rate,
                geust_option_pay_admission_discount_point, geust_bonus_pay_admission_discount_point,
                geust_buff_inc_rate, geust_buff_dec_rate, item_point_discount_pay_admission, set_buff_point_inc_admission,
                set_buff_point_inc_monopoly, set_buff_point_dec_admission, set_buff_point_dec_monopoly,
                set_buff_point_discount_geust);

            return res;
        }

        /// <summary>
        /// Prices the hall with guest 0 so visitor discounts drop out; zero_info is null so no zero
        /// details are written, and the zero reason is discarded.
        /// </summary>
        public long CalMoney_CH_AdmissionPrice_ForDisposalSort(int BlockID)
        {
            AdmissionZeroReason Reason = AdmissionZeroReason.None;
            AdmissionZeroExtraInfo zero_info = null;

            // 방문자가 없다고 가정한다.
            return CalMoney_CH_AdmissionPrice(BlockID, 0, ref Reason, ref zero_info);
        }

        /// <summary>
        /// 콘서트홀 통행료 배율
        /// </summary>
        public float CalMoney_CH_AdmissionMultiplyNum(int BlockID)
        {
            // 블록의 현재 상태 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // 원 소유주의 정보
            user_info OwnerInfo = Status.GetUserInfo(blk_status.owner_user_id);

            // 건물 상태
            int award_count = 0;
            bool is_monopoly = false;
            float monopoly_price_rate = 0;
            float festival_rate = 0;
            float global_tv_rate = 0;

            // Uses the same block flags as the admission price, but no zero-reason check runs
            // here.
            CalMoney_AdmissionPrice_GameStatus_CH(blk_status, ref award_count, ref is_monopoly, ref festival_rate, ref global_tv_rate);

            if (is_monopoly)
            {
                monopoly_price_rate = DB.FindBlock(BlockID).MonopolyRate;                // 콘서트 확장 (Global)
            }

            // Only the monopoly increase option of the card is used here; the admission increase
            // option that the admission price also reads is left out.
            int starcard_point_charge_admission_inc =                                      // 스타카드            (콘서트 독과점 통행료 인상)
                GetStarCardOptionPoint(OwnerInfo, blk_status.star_card_instance_id, GDE_StarCardOption.GDE_SCO_MONOPOLY_INCREASE);

            float block_buff_inc_rate = 0;
            float block_buff_dec_rate = 0;

            // Block buff rates here include synergy zone discounts and neighbour synergy
            // increases, the same as in the admission price.
            CalMoneyHelper_AdmissionPrice_Buff_Block(blk_status, ref block_buff_inc_rate, ref block_buff_dec_rate);

            // Returns a rate rather than money, combining only block-state and block-buff inputs
            // with the one star card point.
            return GameFormula.CalAdmissionMultiplyRate_CH(award_count, is_monopoly, monopoly_price_rate, festival_rate, global_tv_rate,
                starcard_point_charge_admission_inc, block_buff_inc_rate, block_buff_dec_rate);
        }
        /// <summary>
        /// 콘서트홀 총 자산 : 콘서트홀 건설비용
        /// </summary>
        public long CalMoney_CH_AssetPrice(int BlockID)
        {
            // 블록의 현재 상태 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // Normal 
            if (blk_status.owner_user_id > 0)
                return CalMoney_CH_CurrentBaseContructPrice(BlockID);
            else
                return 0;
        }
        #endregion

        #region Vacation Resort
        /// <summary>
        /// The resort base is the game-wide VC_ResortPrice and does not depend on BlockID, so every
        /// resort has the same base.
        /// </summary>
        public long CalMoney_VC_BaseConstruct(int BlockID)
        {
            return Status.GameInfo.VC_ResortPrice;
        }

        /// <summary>
        /// 리조트 건설비
        /// </summary>
        public long CalMoney_VC_BuildPrice(int BlockID)
        {
            // Build price and disposal price both start from the same game-wide resort base.
            long base_construct_price = CalMoney_VC_BaseConstruct(BlockID);

            return GameFormula.CalMoney_VC_BuildPrice(base_construct_price);
        }

        public long CalMoney_VC_DisposalPrice(int BlockID)
        {
            // Disposal is derived from the base build price alone; no owner or card modifiers are
            // read.
            long base_construct_price = CalMoney_VC_BaseConstruct(BlockID);

            return GameFormula.CalMoney_VC_DisposalPrice(base_construct_price);
        }

        /// <summary>
        /// 리조트 통행료
        /// </summary>
        public long CalMoney_VC_AdmissionPrice(int block_id, long geust , ref AdmissionZeroReason zero_reason, ref AdmissionZeroExtraInfo zero_info)
        {
            // 현재 건물 상태의 정보
            game_status_block blk_status = Status.GetBlockStatus(block_id);

            // 원 소유주의 정보
            user_info owner_info = Status.GetUserInfo(blk_status.owner_user_id);



            // 선행 조건 검사(0이 되는 경우)
            player_buff free_admission_buff = 
                GetPlayerBuff_BakedData(blk_status.owner_user_id, GDE_PlayerBuffType.GDE_PBT_AdmissionFree);
            // Resorts check only the owner's active free-admission player buff; the ghost city and
            // free-admission block buff checks of concert halls are not applied here.
            if ( free_admission_buff != null)
            {
                if(zero_info != null)
                {
                    zero_info.PlayerID = blk_status.owner_user_id;
                    zero_info.PlayerBuffID = free_admission_buff.buff_id;
                    zero_info.PlayerBuffGrade = free_admission_buff.buff_grade;
                }
                zero_reason = AdmissionZeroReason.Buff_AdmissionFree_PlayerBuff;
                return 0; // 통행료 무료
            }
            
            // Set only after the free-admission check, so the early return leaves the buff reason
            // in place.
            zero_reason = AdmissionZeroReason.None;


            // 리조트 베이스 건설 가격 (건설의 기초가 되는 가격)
            long base_construct_price =                                                    // 건물                 (리조트 베이스 건설 가격)
                CalMoney_VC_BaseConstruct(block_id);

            // 건물 상태
            int owner_own_resort_count = 0;
            bool is_upgrade_resort = false;
            float festival_rate = 0;

            // Resort count includes a teammate's resorts in team games, and the resort counts as
            // upgraded once resort_visit_count reaches 3.
            CalMoney_AdmissionPrice_GameStatus_VC(blk_status, ref owner_own_resort_count, ref is_upgrade_resort, ref festival_rate);

            // Both owner points come through the user_info overloads, which return 0 when the
            // owner is not found.
            int character_point_charge_admission =                                          // 캐릭터 주사위 (리조트 통행료 옵션)
                GetCharacterAndDiceOptionPoint(owner_info, GDE_Option.GDE_OPT_RESORT_EXTRA_CHARGE);
            int character_point_discount_pay_admission =                                    // 캐릭터 주사위 (리조트 통행료 디스카운트 능력)
                GetCharacterAndDiceBonusAbilityPoint(owner_info, GDE_AbilityType.GDE_ABT_Resort_Extra_Charge);

            int item_vac_power_up_point = 0;


            // Power-up points are the owner's item parameter times the block's power-up count: an
            // item param of 10 and a count of 3 give 30; a count of 0 skips the item lookup.
            if(blk_status.resort_power_up_count > 0)
            {
                item_vac_power_up_point = GetItemOptionPoint(blk_status.owner_user_id, GDE_ItemSkillType.GDE_ISK_Trigger_ResortPowerUp) * blk_status.resort_power_up_count;
            }



            // Two different owner set effect types are passed as two separate increase inputs.
            int set_buff_point_inc_admission =                                              // 세트 효과         (리조트 통행료 증가)                                 
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_ResortExtraCharge);
            int set_buff_point_inc_admission_2 =                                              // 세트 효과         (리조트 통행료 증가)                                 
                GetSetEffectPoint(blk_status.owner_user_id, GDE_SetBuffType.GDE_SBT_ResortMonopolyBonus);


            // Guest-side modifiers do not enter the resort price; only the owner and the block
            // shape it.
            return GameFormula.CalMoney_VC_AdmissionPrice(
                base_construct_price,  owner_own_resort_count, is_upgrade_resort, festival_rate,
                character_point_charge_admission, character_point_discount_pay_admission,
                item_vac_power_up_point, set_buff_point_inc_admission,set_buff_point_inc_admission_2);
        }

        /// <summary>
        /// Resort admission with guest 0 and zero_info null; the zero reason is dropped, but a
        /// free-admission owner still returns 0.
        /// </summary>
        public long CalMoney_VC_AdmissionPrice_ForDisposalSort(int BlockID)
        {
            AdmissionZeroReason Reason = AdmissionZeroReason.None;
            AdmissionZeroExtraInfo zero_info = null;

            // 방문자가 없다고 가정한다.
            return CalMoney_VC_AdmissionPrice(BlockID, 0, ref Reason, ref zero_info);
        }

        public float CalMoney_VC_AdmissionMultiplyNum(int block_id)
        {
            // 블록의 현재 상태 정보
            game_status_block blk_status = Status.GetBlockStatus(block_id);


            // 배율의 경우 최초 소유이므로 owner_user_id = 신 건물주로 보아도 될 듯 하다.

            // 건물 상태
            int owner_own_resort_count = 0;             
            bool is_upgrade_resort = false;
            float festival_rate = 0;
            // Same block flags as the resort admission price; no free-admission check runs, so the
            // rate reflects the block even while admission is free.
            CalMoney_AdmissionPrice_GameStatus_VC(blk_status, ref owner_own_resort_count, ref is_upgrade_resort, ref festival_rate);

            int item_vac_power_up_point = 0;
            // Same power-up point as the admission price: item param times power-up count, skipped
            // at count 0.
            if(blk_status.resort_power_up_count > 0)
            {
                item_vac_power_up_point = 
                    GetItemOptionPoint(blk_status.owner_user_id, GDE_ItemSkillType.GDE_ISK_Trigger_ResortPowerUp) * blk_status.resort_power_up_count;
            }

            // Character, dice and set effect points are not part of the resort rate.
            return GameFormula.CalAdmissionMultiplyRate_VC(owner_own_resort_count, is_upgrade_resort, festival_rate, item_vac_power_up_point);
        }
        /// <summary>
        /// 리조트홀 총 자산 : 리조트 건설비용
        /// </summary>
        public long CalMoney_VC_AssetPrice(int BlockID)
        {
            // 블록의 현재 상태 정보
            game_status_block blk_status = Status.GetBlockStatus(BlockID);

            // Normal 
            if (blk_status.owner_user_id > 0)
                return CalMoney_VC_BaseConstruct(BlockID);
            else
                return 0;
        }
        #endregion

        #region Special Block (ex. Bank)
        /// <summary>
        /// 특수블록 계산 User에게 세금 부과
        /// </summary>
        public long CalMoney_Tax(long Who)
        {
            // Tax starts from the game's base start money and adds the player's concert hall and
            // resort counts, star card tax discounts and the turns left.
            long startMoney = Status.GameInfo.StartMoney;   // 원래 시작금

            // 이미 소유하고 있는 콘서트 홀의 개수
            int ownConcertHallCount = GetOwnConcertCount(Who);
            // 이미 소유하고 있는 리조트의 개수
            int ownResortCount      = GetOwnResortCount(Who);

            // Remaining turns include the current one: a TurnLimit of 30 on turn 28 gives 3.
            int restTurnCount = Status.GameInfo.TurnLimit - Status.Global.game_turn_no + 1;

            // 특수블록에 의한 세금 할인
            int DiskTaxSpecialBlock = GetSumOfTaxDiscountPoint(Who);

            // 세금 계산 수식에 의한 최종 계산, 횟수로 나누기
            long res = GameFormula.CalMoney_Tax(startMoney, ownConcertHallCount, ownResortCount, DiskTaxSpecialBlock, restTurnCount);

            // The split across remaining turns happens inside GameFormula.CalMoney_Tax.
            return res;
        }

        /// <summary>
        /// 보너스 시작 자금 계산
        /// </summary>
        public long CalMoney_BonusStartMoney(long user)
        {
            // Option and bonus ability points of dice and character are read separately and passed
            // as two inputs.
            int PointCharacterAndDice =             // 주사위/캐릭터        보너스 자금확보
                GetCharacterAndDiceOptionPoint(user, GDE_Option.GDE_OPT_BONUSGOLD);
            int PointCharacterAndDiceAbility =      // 주사위/캐릭터        보너스 자금확보 능력
                GetCharacterAndDiceBonusAbilityPoint(user, GDE_AbilityType.GDE_ABT_BonusGold);
            int PointItem =                         // 아이템              보너스 자금확보
                GetItemOptionPoint(user, GDE_ItemSkillType.GDE_ISK_Passive_StartMoney);
            // The set effect lookup here uses GDE_SBT_None as its type.
            int PointSetEffect =                    // 세트효과            보너스 자금확보
                GetSetEffectPoint(user, GDE_SetBuffType.GDE_SBT_None);

            // Bonus money is based on the game's StartMoney, the same base the tax uses.
            return GameFormula.CalMoney_BonusStartMoney(Status.GameInfo.StartMoney,
                PointCharacterAndDice, PointCharacterAndDiceAbility, PointItem, PointSetEffect);
        }

        /// <summary>
        /// 세계일주 보너스 비용 계산
        /// </summary>
        public long CalMoney_WorldTourIncentive(long user)
        {
            // 기준 월드투어지급
            long BaseWorldTourIncentive = Status.GameInfo.RoundIncentive; // 월드독점 보상금


            // 월드투어 지급비 증가 - 스타 카드 1랭크 스킬 '글로벌 지급금' , 여기서 스타카드는 적용 안시킴
            float IncreaseRate_WorldTourIncentive = 0;
            // Only the player's passive buffs are searched; the active buff slot is not read for
            // this increase.
            if (CheckPlayerPassiveBuff(user, GDE_PlayerBuffType.GDE_PBT_IncIncentive))
            {
                player_passive_buff passive = GetPlayerPassiveBuff_BakedData(user, GDE_PlayerBuffType.GDE_PBT_IncIncentive);
                if(passive != null)
                {
                    // The passive parameter is a percent: 15 becomes a rate of 0.15.
                    IncreaseRate_WorldTourIncentive = passive.parameter * 0.01f;
                }
            }

            int ItemPoint = 0;
            // The zero start value is overwritten at once; the item lookup returns 0 when nothing
            // matches.
            ItemPoint = GetItemOptionPoint(user, GDE_ItemSkillType.GDE_ISK_Passive_IncentiveIncrease);

            int SetEffectPoint = 0;
            SetEffectPoint = GetSetEffectPoint(user, GDE_SetBuffType.GDE_SBT_IncentiveIncrease);

            // The passive rate, item point and set effect point are combined with the round
            // incentive in GameFormula.
            return GameFormula.CalMoney_WorldTourIncentive(BaseWorldTourIncentive, IncreaseRate_WorldTourIncentive, ItemPoint, SetEffectPoint);
        }

        public long CalMoney_MiniGame_Win(long attacker, long defenser)
        {
            long rewardPrice = Status.GameInfo.Minigame_Reward;

            // Attacker option points use the mini-game reward rate option from both dice and
            // character.
            int RewardMoneyPointAttackCharacterDice =
                GetCharacterAndDiceOptionPoint(attacker, GDE_Option.GDE_OPT_MINIGAME_REWARDRATE);

            // 미니 게임 승리보상 보넌 능력 계산점수
            int RewardMoneyPointAttackBonusAbility =
                GetCharacterAndDiceBonusAbilityPoint(attacker, GDE_AbilityType.GDE_ABT_MiniGame_RewardRate);

            // 미니 게임 패배 시 벌금 디스카운트 보너스 능력 계산점수
            int LoseNegoBonusAbilityPointDefense =
                GetCharacterAndDiceOptionPoint(defenser, GDE_Option.GDE_OPT_MINIGAME_REWARDRATE);

            // The defender's values are read with the same option and ability types as the
            // attacker's, so one stat feeds both sides of the formula.
            int LoseNegoBonusAbilityPointAttackBonus =
                GetCharacterAndDiceBonusAbilityPoint(defenser, GDE_AbilityType.GDE_ABT_MiniGame_RewardRate);



            // 스타카드 미니게임 보상액 증액
            int starcard_skill_type_inc =
                GetStarCardSkill_IncMiniGameReward(attacker);


            // 보상금 증가비율 (세트효과)
            int reward_money_set_effect =
                GetSetEffectPoint(attacker, GDE_SetBuffType.GDE_SBT_MinigameReward);
            // 보상금 증가비율 (아이템)
            int reward_money_item =
                GetItemOptionPoint(attacker, GDE_ItemSkillType.GDE_ISK_Passive_MiniGameReward);

            // 보상금 + 계산
            long result =
                GameFormula.CalMoney_MiniGame_Win(rewardPrice, RewardMoneyPointAttackCharacterDice, RewardMoneyPointAttackBonusAbility,
                LoseNegoBonusAbilityPointDefense, LoseNegoBonusAbilityPointAttackBonus, starcard_skill_type_inc, reward_money_set_effect,
                reward_money_item);

            // Star card, set effect and item increases apply only to the attacker.
            return result;
        }

        /// <summary>
        /// Gathers exactly the same inputs as CalMoney_MiniGame_Win; only the GameFormula method
        /// differs.
        /// </summary>
        public long CalMoney_MiniGame_Lose(long attacker, long defenser)
        {
            long rewardPrice = Status.GameInfo.Minigame_Reward;

            int RewardMoneyPointAttackCharacterDice =
                GetCharacterAndDiceOptionPoint(attacker, GDE_Option.GDE_OPT_MINIGAME_REWARDRATE);

            // 미니 게임 승리보상 보넌 능력 계산점수
            int RewardMoneyPointAttackBonusAbility =
                GetCharacterAndDiceBonusAbilityPoint(attacker, GDE_AbilityType.GDE_ABT_MiniGame_RewardRate);

            // 미니 게임 패배 시 벌금 디스카운트 보너스 능력 계산점수
            int LoseNegoBonusAbilityPointDefense =
                GetCharacterAndDiceOptionPoint(defenser, GDE_Option.GDE_OPT_MINIGAME_REWARDRATE);

            int LoseNegoBonusAbilityPointAttackBonus =
                GetCharacterAndDiceBonusAbilityPoint(defenser, GDE_AbilityType.GDE_ABT_MiniGame_RewardRate);

            // 스타카드 미니게임 보상액 증액
            int starcard_skill_type_inc =
                GetStarCardSkill_IncMiniGameReward(attacker);

            // 보상금 증가비율 (세트효과)
            int reward_money_set_effect = 
                GetSetEffectPoint(attacker, GDE_SetBuffType.GDE_SBT_MinigameReward);
            // 보상금 증가비율 (아이템)
            int reward_money_item = 
                GetItemOptionPoint(attacker, GDE_ItemSkillType.GDE_ISK_Passive_MiniGameReward);

            long result = 
                GameFormula.CalMoney_MiniGame_Lose(rewardPrice, RewardMoneyPointAttackCharacterDice, RewardMoneyPointAttackBonusAbility,
                LoseNegoBonusAbilityPointDefense, LoseNegoBonusAbilityPointAttackBonus, starcard_skill_type_inc, reward_money_set_effect,
                reward_money_item);

            // The result goes back without further adjustment here.
            return result;
        }

        /// <summary>
        /// Returns 0 for any arguments; neither parameter is read.
        /// </summary>
        public long CalMoney_MiniGameBonus(long attacker, long total_reward_money)
        {
            // 삭제된 보상
            return 0;
        }
        #endregion
        #region ##### CalMoneyHelper #####
        /// <summary>
        /// Returns the parameter of the player's first passive buff of the mini-game reward type,
        /// or 0; the passive list is scanned twice, once to check and once to fetch.
        /// </summary>
        private int GetStarCardSkill_IncMiniGameReward(long user)
        {
            if (CheckPlayerPassiveBuff(user, GDE_PlayerBuffType.GDE_PBT_IncMinigameReward)) // ID : 410010
            {                                                // 미니게임 보상 : 추가 된 금액만큼 지급합니다.

                player_passive_buff passive = GetPlayerPassiveBuff_BakedData(user, GDE_PlayerBuffType.GDE_PBT_IncMinigameReward);

                if (passive != null)
                {
                    return passive.parameter;
                }
            }
            return 0;
        }

        /// <summary>
        /// Checks run in a fixed order (no owner, owner's free-admission player buff, ghost city
        /// block buff, free-admission block buff) and the first match decides the reason.
        /// </summary>
        protected AdmissionZeroReason CalMoneyHelper_Admission_CheckZero_CH(int block_id, ref AdmissionZeroExtraInfo zero_info)
        {
            game_status_block blk_status = Status.GetBlockStatus(block_id);

            // 소유자 없다면 0원이다.
            if (blk_status.owner_user_id == 0) return AdmissionZeroReason.OwnerEmpty;

            // 건물주의 통행료 무료 플레이어 버프
            if (CheckPlayerBuff(blk_status.owner_user_id, GDE_PlayerBuffType.GDE_PBT_AdmissionFree))
            {
                // The check above and this fetch both read the owner's single active buff, so a
                // non-null result is expected once the check passes.
                player_buff player_buff_free = GetPlayerBuff_BakedData(blk_status.owner_user_id, GDE_PlayerBuffType.GDE_PBT_AdmissionFree);
                if(player_buff_free != null)
                {
                    if(zero_info != null)
                    {
                        zero_info.PlayerID = blk_status.owner_user_id;
                        zero_info.PlayerBuffID = player_buff_free.buff_id;
                        zero_info.PlayerBuffGrade = player_buff_free.buff_grade;
                    }
                    return AdmissionZeroReason.Buff_AdmissionFree_PlayerBuff;
                }
            }

            // 유령 도시 블록 버프
            if (CheckBuff_Block(block_id, GDE_BlockBuffType.GDE_BBT_SpecialGhostCity))
            {
                // CheckBuff_Block matches either slot, but only the passive slot is read here, so
                // a ghost city buff on the active slot alone falls through to the next check.
                block_buff ghost_city_buff = GetBlockPassiveBuff_BakedData(blk_status, GDE_BlockBuffType.GDE_BBT_SpecialGhostCity);
                if (ghost_city_buff != null)
                {
                    if(zero_info != null)
                    {
                        zero_info.BlockID = block_id;
                        zero_info.BlockBuffID = ghost_city_buff.buff_id;
                        zero_info.BlockBuffGrade = ghost_city_buff.buff_grade;
                    }
                    return AdmissionZeroReason.Buff_GhostCity;
                }
            }

            // 통행료 무료 블록 버프
            if (CheckBuff_Block(block_id, GDE_BlockBuffType.GDE_BBT_AdmissionFree))
            {
                // GetBlockBuff tries the passive slot first and then the active slot, returning
                // the table row.
                GDS_BlockBuff block_buff = GetBlockBuff(block_id, GDE_BlockBuffType.GDE_BBT_AdmissionFree);
                if (block_buff != null)
                {
                    if(zero_info != null)
                    {
                        zero_info.BlockID = block_id;
                        zero_info.BlockBuffID = block_buff.ID;
                        // The grade is reported as 1 because the table row carries no grade of its
                        // own.
                        zero_info.BlockBuffGrade = 1;
                    }
                    return AdmissionZeroReason.Buff_AdmissionFree;
                }
                
            }

            // None means admission should be computed normally.
            return AdmissionZeroReason.None;
        }

        /// <summary>
        /// 콘서트홀 통행료/통행료 배율 계산에 필요한 파라미터 획득 헬퍼
        /// </summary>
        protected void CalMoney_AdmissionPrice_GameStatus_CH(game_status_block blk_status,
            ref int award_count, ref bool is_monopoly,
            ref float festival_rate, ref float global_tv_rate)
        {
            // Copied straight from the block's live state; festival is turned into a 0 or 1 rate.
            award_count = blk_status.award_count;
            is_monopoly = blk_status.is_monopoly;

            festival_rate = blk_status.is_festival ? 1 : 0;
            
            // The TV station block is looked up on every call so a change of its owner shows up at
            // once.
            game_status_block GlobalTVStationBlockStatus 
                = Status.GetBlockStatus(GlobalTVStationBlockID);
            // The rate stays at its incoming value unless the station has an owner on the same
            // team as the hall's owner, in which case it is 1.
            if (GlobalTVStationBlockStatus.owner_user_id > 0)
            {
                if (Status.IsSameTeam(GlobalTVStationBlockStatus.owner_user_id, blk_status.owner_user_id))
                {
                    global_tv_rate = 1;
                }
            }
        }

        /// <summary>
        /// 콘서트홀 통행료 계산에 필요한 정보를 Status와 Param으로부터 획득하는 헬퍼
        /// </summary>
        protected void CalMoneyHelper_AdmissionPrice_StarCard(
            user_info OwnerInfo, long StarcardInstID, ref int starcard_point_charge_admission_inc, ref int startcard_point_monopoly_inc)
        {
            // Both points come from the same card instance in OwnerInfo's card list; a card not in
            // that list gives 0 for both.
            starcard_point_charge_admission_inc = GetStarCardOptionPoint(OwnerInfo, StarcardInstID, GDE_StarCardOption.GDE_SCO_CHARGE_ADMISSION_INCREASE);
            startcard_point_monopoly_inc = GetStarCardOptionPoint(OwnerInfo, StarcardInstID, GDE_StarCardOption.GDE_SCO_MONOPOLY_INCREASE);
        }

        protected void CalMoney_AdmissionPrice_GameStatus_VC(game_status_block blk_status, ref int owner_own_resort_count, ref bool is_upgrade_resort, ref float festival_rate)
        {
            // Counts the owner's resorts plus a teammate's, from the cached per-user counts.
            owner_own_resort_count = GetOwnResortCount(blk_status.owner_user_id);
            // A resort counts as upgraded once it has been visited 3 times or more.
            is_upgrade_resort = blk_status.resort_visit_count >= 3;

            // Festival is a 0 or 1 rate, as for concert halls.
            festival_rate = blk_status.is_festival ? 1 : 0;
        }

        /// <summary>
        /// 건물 버프에 의해서 나오는 추가 증가율, 할인율
        /// 콘서트홀에 적용됨
        /// </summary>
        protected void CalMoneyHelper_AdmissionPrice_Buff_Block(game_status_block block_status,
            ref float block_buff_inc_rate, ref float block_buff_dec_rate)
        {
            // Both outputs are reset here, so whatever the caller passed in is discarded.
            block_buff_inc_rate = 0;
            block_buff_dec_rate = 0;

            // CheckBuff_Block matches either slot, and GetBlockActiveBuff_RawData must also find
            // it on the active slot before the increase applies.
            if (CheckBuff_Block(block_status.id, GDE_BlockBuffType.GDE_BBT_IncAdmission))
            {
                GDS_BlockBuff BlockBuff = GetBlockActiveBuff_RawData(block_status, GDE_BlockBuffType.GDE_BBT_IncAdmission);
                if(BlockBuff != null)
                {
                    // The increase uses the block's live buff parameter, not the table column: a
                    // parameter of 30 adds 0.3.
                    block_buff_inc_rate += block_status.current_buff.parameter *0.01f;
                }

                
            }

            // 통행료 결과에 의한 가감
            if (CheckBuff_Block(block_status.id, GDE_BlockBuffType.GDE_BBT_DecAdmission))
            {
                GDS_BlockBuff BlockBuff = GetBlockActiveBuff_RawData(block_status, GDE_BlockBuffType.GDE_BBT_DecAdmission);
                if (BlockBuff != null)
                {
                    // The decrease uses the table's Param_1 column, whatever the grade of the star
                    // card that applied it.
                    block_buff_dec_rate += BlockBuff.Param_1 * 0.01f;
                }
                
            }

            // 시너지 존
            int BlockID = block_status.id;
            // A synergy zone on this block itself lowers admission by the card skill's Param1 at
            // the card's grade.
            if (CheckBuff_Synergy(BlockID))
            {
                // 현재 시너지 존이 들어옴
                if(block_status.current_passive_buff != null)
                {
                    // The card is found by the starcard_uid stored on the passive buff, not by the
                    // block's own star_card_instance_id.
                    star_card starcard = Status.FindStarCard(block_status.current_passive_buff.starcard_uid);
                    if (starcard != null)
                    {
                        GDS_StarCard starcardDB = singleton<GameDB>.instance.FindStarCard(starcard.id_db);
                        if(starcardDB != null)
                        {
                            // Param1 is a percent: a value of 10 adds 0.1 to the decrease rate.
                            int discount = GetStarCardParam_1(starcardDB.SkillID, starcard.grade);
                            block_buff_dec_rate += discount * 0.01f;
                        }
                    }
 
                }
            }

            // 인접수혜-시너지존 패시브
            if (CheckBuff_Synergy_Neighbor(BlockID))
            {
                // Each neighbour that holds a synergy passive buff adds its own parameter, so two
                // neighbours with 10 and 15 give +0.25.
                GDS_Block db_block = DB.FindBlock(BlockID);
                if (db_block != null)
                {
                    // A neighbour ID of 0 or less means there is no block on that side.
                    if (db_block.Neighbor_B > 0)            // 후 블록이 있는 경우
                    {
                        // 후 블록이 시너지 블록인 경우
                        if (CheckBuff_Synergy(db_block.Neighbor_B))
                        {
                            game_status_block blk_status_B = Status.GetBlockStatus(db_block.Neighbor_B);
                            if (blk_status_B != null)
                            {
                                // 후 블록에 시너지블록이 조성되어 있는가?
                                if (blk_status_B.current_passive_buff != null)
                                {
                                    // 수혜 : 통행료 인상
                                    block_buff_inc_rate += blk_status_B.current_passive_buff.parameter * 0.01f;
                                }
                            }
                        }
                    }
                    if (db_block.Neighbor_F > 0)            // 전 블록이 있는 경우
                    {
                        // 전 블록이 시너지 블록인 경우
                        if (CheckBuff_Synergy(db_block.Neighbor_F))
                        {
                            game_status_block blk_status_F = Status.GetBlockStatus(db_block.Neighbor_F);
                            if (blk_status_F != null)
                            {
                                // 전 블록에 시너지블록이 조성되어 있는가?
                                if (blk_status_F.current_passive_buff != null)
                                {
                                    // 수혜 : 통행료 인상
                                    block_buff_inc_rate += blk_status_F.current_passive_buff.parameter * 0.01f;
                                }
                            }
                        }
                    }
                }
            }
        }

        protected void CalMoneyHelper_AdmissionPrice_Geust(long geust,
            ref int geust_option_pay_admission_discount_point, ref int geust_bonus_pay_admission_discount_point,
            ref float geust_buff_inc_rate, ref float geust_buff_dec_rate)
        {
            // Guest 0 stands for no visitor, so option and ability discounts are zeroed.
            if (geust > 0)
            {
                geust_option_pay_admission_discount_point =                                 // 방문자 캐릭터/주사위        (콘서트홀 통행료 할인 : '통행료 할인' 옵션)
                    GetCharacterAndDiceOptionPoint(geust, GDE_Option.GDE_OPT_PAY_ADMISSION_DISCOUNT);
                geust_bonus_pay_admission_discount_point =                                  // 방문자 캐릭터/주사위        (콘서트홀 통행료 할인 : '지불' 능력)
                    GetCharacterAndDiceBonusAbilityPoint(geust, GDE_AbilityType.GDE_ABT_Pay_Admission_Discount);
            }
            else
            {
                geust_option_pay_admission_discount_point = 0;
                geust_bonus_pay_admission_discount_point = 0;
            }

            // Rates are reset before the buff checks; the early return below leaves them at 0.
            geust_buff_inc_rate = 0;
            geust_buff_dec_rate = 0;
            if (geust > 0)
            {
                // 플레이어의 이동횟수 버프
                game_status_player Status_Geust = Status.GetPlayerStatus(geust);
                // With no player status the guest's rates stay 0, while the discount points set
                // above are kept.
                if (Status_Geust == null) return;

                // A player has one active buff, and each check below compares its type, so at most
                // one of these three branches adds anything.
                if (CheckPlayerBuff(geust, GDE_PlayerBuffType.GDE_PBT_Crescendo))
                {
                    player_buff BuffBack = GetPlayerBuff_BakedData(geust, GDE_PlayerBuffType.GDE_PBT_Crescendo);
                    if (BuffBack != null)
                    {
                        // Crescendo grows with the remaining turns of the guest's buff: parameter
                        // 5 with 3 turns left gives 0.15.
                        geust_buff_inc_rate += BuffBack.parameter * 0.01f * Status_Geust.current_buff.remain_turn;
                    }
                }

                if (CheckPlayerBuff(geust, GDE_PlayerBuffType.GDE_PBT_DecAdmission))
                {
                    player_buff PlayerBuff = GetPlayerBuff_BakedData(geust, GDE_PlayerBuffType.GDE_PBT_DecAdmission);
                    if (PlayerBuff != null)
                    {
                        // Decrease reads the live buff parameter; the increase below reads the
                        // table's Param_1 instead.
                        geust_buff_dec_rate += PlayerBuff.parameter * 0.01f;
                    }
                }

                if (CheckPlayerBuff(geust, GDE_PlayerBuffType.GDE_PBT_IncAdmission))
                {
                    GDS_PlayerBuff PlayerBuff = GetPlayerBuff_RawData(geust, GDE_PlayerBuffType.GDE_PBT_IncAdmission);
                    if (PlayerBuff != null)
                    {
                        geust_buff_inc_rate += PlayerBuff.Param_1 * 0.01f;
                    }

                }
            }
        }

        // 플레이어의 상위 버프 체크
        protected bool CheckPlayerBuff(long who, GDE_PlayerBuffType buff_type)
        {
            // True only when the player's single active buff has the requested type.
            GDS_PlayerBuff playerBuff = GetPlayerBuff_RawData(who, buff_type);
            if (playerBuff != null) return true;
            return false;
        }

        /// <summary>
        /// Returns the table row for the player's active buff when its type matches; a buff_id of 0
        /// or less means no active buff.
        /// </summary>
        protected GDS_PlayerBuff GetPlayerBuff_RawData(long who, GDE_PlayerBuffType buff_type)
        {
            game_status_player player_status = Status.GetPlayerStatus(who);
            if (player_status != null)
            {
                if(player_status.current_buff.buff_id > 0)
                {
                    GDS_PlayerBuff playerbuff = DB.FindPlayerBuff(player_status.current_buff.buff_id);

                    if (playerbuff.Type == buff_type) return playerbuff;
                }
               
            }
            return null;
        }

        /// <summary>
        /// Unlike the raw lookup, returns the player's live buff instance, carrying its parameter,
        /// grade and remaining turns, and also guards against a null buff or a missing table row.
        /// </summary>
        protected player_buff GetPlayerBuff_BakedData(long who, GDE_PlayerBuffType buff_type)
        {
            game_status_player player_status = Status.GetPlayerStatus(who);
            if (player_status != null)
            {
                if (player_status.current_buff != null)
                {
                    if (player_status.current_buff.buff_id > 0)
                    {
                        GDS_PlayerBuff playerbuff = DB.FindPlayerBuff(player_status.current_buff.buff_id);
                        if (playerbuff != null)
                        {
                            if (playerbuff.Type == buff_type) return player_status.current_buff;
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches passive buffs only; the active buff is not consulted.
        /// </summary>
        protected bool CheckPlayerPassiveBuff(long who, GDE_PlayerBuffType buff_type)
        {
            GDS_PlayerBuff playerBuff = GetPlayerPassiveBuff_RawData(who, buff_type);
            if (playerBuff != null) return true;
            return false;
        }

        /// <summary>
        /// Scans the passive list in order and returns the table row of the first entry that is
        /// flagged passive and of the requested type.
        /// </summary>
        protected GDS_PlayerBuff GetPlayerPassiveBuff_RawData(long who, GDE_PlayerBuffType buff_type)
        {
            game_status_player player_status = Status.GetPlayerStatus(who);
            if (player_status != null)
            {
                for (int index = 0; index < player_status.current_passive_buff.Count; index++)
                {
                    GDS_PlayerBuff PlayerBuff = DB.FindPlayerBuff(player_status.current_passive_buff[index].buff_id);
                    if (PlayerBuff.IsPassive)
                    {
                        if (PlayerBuff.Type == buff_type)
                        {
                            return PlayerBuff;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same scan as the raw passive lookup, but returns the live list entry, whose parameter
        /// callers read.
        /// </summary>
        protected player_passive_buff GetPlayerPassiveBuff_BakedData(long who, GDE_PlayerBuffType buff_type)
        {
            game_status_player player_status = Status.GetPlayerStatus(who);
            if (player_status != null)
            {
                for (int index = 0; index < player_status.current_passive_buff.Count; index++)
                {
                    GDS_PlayerBuff PlayerBuff = DB.FindPlayerBuff(player_status.current_passive_buff[index].buff_id);
                    if (PlayerBuff.IsPassive)
                    {
                        if (PlayerBuff.Type == buff_type)
                        {
                            return player_status.current_passive_buff[index];
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Grades map to columns in order C, CP, B, BP, A, AP, S → 1 to 7; any other grade or a
        /// missing buff gives 0.
        /// </summary>
        public int GetPlayerBuffDuration(int player_buff_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_PlayerBuff playerbuff = singleton<GameDB>.instance.FindPlayerBuff(player_buff_id);
            if (playerbuff != null)
            {
                switch (starcard_grade)
                {
                    case GDE_StarCardGrade.GDE_SCG_C: return playerbuff.Duration_1;
                    case GDE_StarCardGrade.GDE_SCG_CP: return playerbuff.Duration_2;
                    case GDE_StarCardGrade.GDE_SCG_B: return playerbuff.Duration_3;
                    case GDE_StarCardGrade.GDE_SCG_BP: return playerbuff.Duration_4;
                    case GDE_StarCardGrade.GDE_SCG_A: return playerbuff.Duration_5;
                    case GDE_StarCardGrade.GDE_SCG_AP: return playerbuff.Duration_6;
                    case GDE_StarCardGrade.GDE_SCG_S: return playerbuff.Duration_7;
                }
            }
            return 0;

        }

        /// <summary>
        /// Same grade-to-column mapping as the duration lookup, returning Param_1 to Param_7.
        /// </summary>
        public int GetPlayerBuffParam(int player_buff_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_PlayerBuff playerbuff = singleton<GameDB>.instance.FindPlayerBuff(player_buff_id);
            if (playerbuff != null)
            {
                switch (starcard_grade)
                {
                    case GDE_StarCardGrade.GDE_SCG_C: return playerbuff.Param_1;
                    case GDE_StarCardGrade.GDE_SCG_CP: return playerbuff.Param_2;
                    case GDE_StarCardGrade.GDE_SCG_B: return playerbuff.Param_3;
                    case GDE_StarCardGrade.GDE_SCG_BP: return playerbuff.Param_4;
                    case GDE_StarCardGrade.GDE_SCG_A: return playerbuff.Param_5;
                    case GDE_StarCardGrade.GDE_SCG_AP: return playerbuff.Param_6;
                    case GDE_StarCardGrade.GDE_SCG_S: return playerbuff.Param_7;
                }
            }
            return 0;

        }

        /// <summary>
        /// Looks at the passive slot first and the active slot second, and is true if either slot's
        /// table row has the requested type.
        /// </summary>
        protected bool CheckBuff_Block(int block_id, GDE_BlockBuffType buff_type)
        {
            game_status_block block_status = Status.GetBlockStatus(block_id);
            if (block_status != null)
            {
                if (block_status.current_passive_buff != null)
                {
                    if (block_status.current_passive_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_passive_buff.buff_id);
                        if (BlockBuff != null)
                        {
                            if (BlockBuff.Type == buff_type) return true;
                        }
                    }
                }

                if (block_status.current_buff != null)
                {
                    if (block_status.current_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_buff.buff_id);
                        if (BlockBuff != null)
                        {
                            if (BlockBuff.Type == buff_type) return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same two-slot order as CheckBuff_Block, returning the matching table row instead of a
        /// flag.
        /// </summary>
        protected GDS_BlockBuff GetBlockBuff(int block_id, GDE_BlockBuffType buff_type)
        {
            game_status_block block_status = Status.GetBlockStatus(block_id);
            if (block_status != null)
            {
                if (block_status.current_passive_buff != null)
                {
                    if (block_status.current_passive_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_passive_buff.buff_id);
                        if (BlockBuff != null && BlockBuff.Type == buff_type)
                        {
                            return BlockBuff;
                        }
                    }
                }

                if (block_status.current_buff != null)
                {
                    if (block_status.current_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_buff.buff_id);
                        if (BlockBuff != null && BlockBuff.Type == buff_type)
                        {
                            return BlockBuff;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the passive slot only and logs when the block has no passive buff set.
        /// </summary>
        protected GDS_BlockBuff GetBlockPassiveBuff_RawData(game_status_block block_status, GDE_BlockBuffType buff_type)
        {
            if (block_status != null)
            {
                if (block_status.current_passive_buff != null)
                {
                    if (block_status.current_passive_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_passive_buff.buff_id);
                        if (BlockBuff != null)
                        {
                            if (BlockBuff.Type == buff_type) return BlockBuff;
                        }

                    }
                }
                else
                {
                    log.info("block passive buff is empty | block id [{0}]", block_status.id);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the block's live passive buff instance, with its id and grade, when the type
        /// matches.
        /// </summary>
        protected block_buff GetBlockPassiveBuff_BakedData(game_status_block block_status, GDE_BlockBuffType buff_type)
        {
            if (block_status != null)
            {
                if (block_status.current_passive_buff != null)
                {
                    if (block_status.current_passive_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_passive_buff.buff_id);
                        if (BlockBuff != null)
                        {
                            if (BlockBuff.Type == buff_type) return block_status.current_passive_buff;
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the active slot only and returns the table row on a type match.
        /// </summary>
        protected GDS_BlockBuff GetBlockActiveBuff_RawData(game_status_block block_status, GDE_BlockBuffType buff_type)
        {
            if (block_status != null)
            {
                if (block_status.current_buff != null)
                {
                    if (block_status.current_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_buff.buff_id);
                        if (BlockBuff != null)
                        {
                            if (BlockBuff.Type == buff_type) return BlockBuff;
                        }

                    }
                }
                else
                {
                    log.info("block buff id | [{0}]", block_status.current_passive_buff.buff_id);
                }
            }
            return null;
        }

        /// <summary>
        /// Grade-to-column mapping C through S → Duration_1 to Duration_7; other grades give 0, and
        /// a missing buff is logged before returning 0.
        /// </summary>
        public int GetBlockBuffDuration(int block_buff_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_BlockBuff blockbuff = singleton<GameDB>.instance.FindBlockBuff(block_buff_id);
            if (blockbuff != null)
            {
                switch (starcard_grade)
                {
                    case GDE_StarCardGrade.GDE_SCG_C: return blockbuff.Duration_1;
                    case GDE_StarCardGrade.GDE_SCG_CP: return blockbuff.Duration_2;
                    case GDE_StarCardGrade.GDE_SCG_B: return blockbuff.Duration_3;
                    case GDE_StarCardGrade.GDE_SCG_BP: return blockbuff.Duration_4;
                    case GDE_StarCardGrade.GDE_SCG_A: return blockbuff.Duration_5;
                    case GDE_StarCardGrade.GDE_SCG_AP: return blockbuff.Duration_6;
                    case GDE_StarCardGrade.GDE_SCG_S: return blockbuff.Duration_7;
                    default: return 0;
                }
            }
            log.info("block buff id | [{0}]", block_buff_id);
            return 0;

        }

        /// <summary>
        /// Same mapping as the duration lookup for Param_1 to Param_7, logging a missing buff id.
        /// </summary>
        public int GetBlockBuffParam(int block_buff_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_BlockBuff blockbuff = singleton<GameDB>.instance.FindBlockBuff(block_buff_id);
            if (blockbuff != null)
            {
                switch (starcard_grade)
                {
                    case GDE_StarCardGrade.GDE_SCG_C: return blockbuff.Param_1;
                    case GDE_StarCardGrade.GDE_SCG_CP: return blockbuff.Param_2;
                    case GDE_StarCardGrade.GDE_SCG_B: return blockbuff.Param_3;
                    case GDE_StarCardGrade.GDE_SCG_BP: return blockbuff.Param_4;
                    case GDE_StarCardGrade.GDE_SCG_A: return blockbuff.Param_5;
                    case GDE_StarCardGrade.GDE_SCG_AP: return blockbuff.Param_6;
                    case GDE_StarCardGrade.GDE_SCG_S: return blockbuff.Param_7;
                    default: return 0;
                }
            }
            log.info("block buff id | [{0}]", block_buff_id);
            return 0;

        }

        
        /// <summary>
        /// A block counts as a synergy zone only through its passive slot; an active buff of that
        /// type is not considered.
        /// </summary>
        protected bool CheckBuff_Synergy(int block_id)
        {
            game_status_block block_status = Status.GetBlockStatus(block_id);
            if (block_status != null)
            {
                if (block_status.current_passive_buff != null)
                {
                    if (block_status.current_passive_buff.buff_id > 0)
                    {
                        GDS_BlockBuff BlockBuff = DB.FindBlockBuff(block_status.current_passive_buff.buff_id);
                        if (BlockBuff != null)
                        {
                            return BlockBuff.Type == GDE_BlockBuffType.GDE_BBT_SpecialSynergy;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when either neighbour is a synergy zone; the block itself is not checked here.
        /// </summary>
        protected bool CheckBuff_Synergy_Neighbor(int block_id)
        {

            // 시너지 블록은 인접 블록에게 버프를 걸어준다.
            GDS_Block db_block = DB.FindBlock(block_id);
            if (db_block != null)
            {
                if (db_block.Neighbor_B > 0)            // 후 블록이 있는 경우
                {
                    // The B neighbour is checked before F, and the first synergy found ends the
                    // check.
                    if (CheckBuff_Synergy(db_block.Neighbor_B)) return true;
                }

                if (db_block.Neighbor_F > 0)            // 전 블록이 있는 경우
                {
                    if (CheckBuff_Synergy(db_block.Neighbor_F)) return true;
                }
            }
            return false;
        }

        #endregion

        #region ##### Finder #####
        /// <summary>
        /// 현재 캐릭터 주사위의 조건에 부합하는지
        /// </summary>
        public int GetCharacterAndDiceOptionPoint(long who, GDE_Option option)
        {
            // Resolves the user and defers to the overload, which returns 0 for an unknown user.
            user_info UserInfo = Status.GetUserInfo(who);
            return GetCharacterAndDiceOptionPoint(UserInfo, option);
        }

        /// <summary>
        /// 현재 캐릭터 주사위의 조건에 부합하는지
        /// </summary>
        protected int GetCharacterAndDiceOptionPoint(user_info UserInfo, GDE_Option option)
        {
            // 방문객이 0으로 들어옴
            if (UserInfo == null) return 0;

            // Dice and character option values for the same option are added together.
            return UserInfo.dice_options.GetOptionValue(option) + UserInfo.character_options.GetOptionValue(option);
        }

        /// <summary>
        /// 현재 캐릭터 주사위의 능력이 부합하는지
        /// </summary>
        public int GetCharacterAndDiceBonusAbilityPoint(long who, GDE_AbilityType ability)
        {
            user_info UserInfo = Status.GetUserInfo(who);
            return GetCharacterAndDiceBonusAbilityPoint(UserInfo, ability);
        }

        /// <summary>
        /// 현재 캐릭터 주사위의 능력이 부합하는지
        /// </summary>
        protected int GetCharacterAndDiceBonusAbilityPoint(user_info user, GDE_AbilityType ability)
        {
            // Character and dice rows must both exist, otherwise the result is 0 even if one would
            // match; when both match they add, so 5 and 3 give 8.
            if (user != null)
            {
                int val = 0;

                GDS_Character character_db = singleton<GameDB>.instance.FindCharacter(user.character_id);
                if (character_db == null) return 0;

                GDS_Dice dice_db = singleton<GameDB>.instance.FindDice(user.dice_id);
                if (dice_db == null) return 0;

                if (character_db.BonusAbility == ability) val += character_db.BonusAbilityVal;

                if (dice_db.BonusAbility == ability) val += dice_db.BonusAbilityVal;

                return val;
            }
            else return 0;
        }

        /// <summary>
        /// A user that is not found gives 0 before any card search.
        /// </summary>
        public int GetStarCardOptionPoint(long who, long starcard_uid, GDE_StarCardOption starcard_option)
        {
            user_info UserInfo = Status.GetUserInfo(who);
            if (UserInfo != null)
            {
                return GetStarCardOptionPoint(UserInfo, starcard_uid, starcard_option);
            }
            else return 0;
        }

        /// <summary>
        /// The card option value is scaled up by the secondary skill percent and truncated: 12 with
        /// 25 gives 15, while 7 with 10 gives 7.7 and becomes 7.
        /// </summary>
        protected int GetStarCardOptionPoint(user_info UserInfo, long starcard_uid, GDE_StarCardOption starcard_option)
        {
            if (starcard_uid > 0)
            {
                // 스타카드의 인스턴스
                star_card starcard_inst = GetStarCard(UserInfo, starcard_uid);
                if (starcard_inst != null)
                {
                    int starcard_option_value = starcard_inst.options.GetStarCardOptionValue(starcard_option);

                    int AddValueOfSecondarySkill = GetStarCardSecondalyAbility(starcard_inst.id_db, starcard_inst.grade);

                    float ValueOfRealOption = starcard_option_value * (1 + AddValueOfSecondarySkill*0.01f);

                    return (int)Math.Truncate(ValueOfRealOption);
                }
            }

            return 0;
        }

        /// <summary>
        /// Linear search by id_instance; the first card with a matching id is returned, or null for
        /// a null user or no match.
        /// </summary>
        protected star_card GetStarCard(user_info UserInfo, long InstanceID)
        {
            if (UserInfo == null) return null;

            for (int index = 0; index < UserInfo.all_star_cards.Count; index++)
            {
                if(UserInfo.all_star_cards[index].id_instance == InstanceID)
                {
                    return UserInfo.all_star_cards[index];
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the main skill of the card's table row, then the Param1 of its secondary skill at
        /// the card's grade; a missing row at either step gives 0.
        /// </summary>
        private int GetStarCardSecondalyAbility(int starcard_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_StarCard starcardDB = singleton<GameDB>.instance.FindStarCard(starcard_id);
            if (starcardDB != null)
            {
                GDS_StarCardSkill skillMainDB = singleton<GameDB>.instance.FindStarCardSkill_Main(starcardDB.SkillID);
                if (skillMainDB != null)
                {
                    int AddValueOfSecondarySkill = GetStarCardParam_1(skillMainDB.SecondarySkill, starcard_grade);
                    return AddValueOfSecondarySkill;
                }
            }

            return 0;
        }

        /// <summary>
        /// Grade-to-column mapping C through S → TriggerRate_1 to TriggerRate_7; other grades or a
        /// missing skill give 0.
        /// </summary>
        public int GetStarCardTriggerRate(int starcard_skill_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_StarCardSkill skillDB = singleton<GameDB>.instance.FindStarCardSkill_Main(starcard_skill_id);
            if(skillDB != null)
            {
                switch (starcard_grade)
                {
                    case GDE_StarCardGrade.GDE_SCG_C: return skillDB.TriggerRate_1;
                    case GDE_StarCardGrade.GDE_SCG_CP: return skillDB.TriggerRate_2;
                    case GDE_StarCardGrade.GDE_SCG_B: return skillDB.TriggerRate_3;
                    case GDE_StarCardGrade.GDE_SCG_BP: return skillDB.TriggerRate_4;
                    case GDE_StarCardGrade.GDE_SCG_A: return skillDB.TriggerRate_5;
                    case GDE_StarCardGrade.GDE_SCG_AP: return skillDB.TriggerRate_6;
                    case GDE_StarCardGrade.GDE_SCG_S: return skillDB.TriggerRate_7;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same grade mapping for Param1_1 to Param1_7; used for synergy discounts and secondary
        /// skill bonuses.
        /// </summary>
        public int GetStarCardParam_1(int starcard_skill_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_StarCardSkill skillDB = singleton<GameDB>.instance.FindStarCardSkill_Main(starcard_skill_id);
            if (skillDB != null)
            {
                switch (starcard_grade)
                {
                    case GDE_StarCardGrade.GDE_SCG_C: return skillDB.Param1_1;
                    case GDE_StarCardGrade.GDE_SCG_CP: return skillDB.Param1_2;
                    case GDE_StarCardGrade.GDE_SCG_B: return skillDB.Param1_3;
                    case GDE_StarCardGrade.GDE_SCG_BP: return skillDB.Param1_4;
                    case GDE_StarCardGrade.GDE_SCG_A: return skillDB.Param1_5;
                    case GDE_StarCardGrade.GDE_SCG_AP: return skillDB.Param1_6;
                    case GDE_StarCardGrade.GDE_SCG_S: return skillDB.Param1_7;
                }
            }

            return 0;
        }

        /// <summary>
        /// Param2 is a single value; the grade argument is not used.
        /// </summary>
        public int GetStarCardParam_2(int starcard_skill_id, GDE_StarCardGrade starcard_grade)
        {
            GDS_StarCardSkill skillDB = singleton<GameDB>.instance.FindStarCardSkill_Main(starcard_skill_id);
            if (skillDB != null)
            {
                return skillDB.Param2;
            }

            return 0;
        }
        /// <summary>
        /// A user that is not found gives 0; the overload below expects a non-null user.
        /// </summary>
        public int GetItemOptionPoint(long who, GDE_ItemSkillType item_skill_type)
        {
            user_info UserInfo = Status.GetUserInfo(who);
            if (UserInfo != null)
            {
                return GetItemOptionPoint(UserInfo, item_skill_type);
            }
            else return 0;
        }

        /// <summary>
        /// Returns the param of the first equipped item with the skill type; later matching items
        /// are not added.
        /// </summary>
        protected int GetItemOptionPoint(user_info user_info, GDE_ItemSkillType item_skill_type)
        {
            int EquipCount = user_info.character_item.Count;
            for (int index = 0; index < EquipCount; index++)
            {
                if (item_skill_type == user_info.character_item[index].item_skill_type)
                {
                    return user_info.character_item[index].param;
                }
            }

            return 0;
        }

        /// <summary>
        /// A user that is not found gives 0.
        /// </summary>
        public int GetSetEffectID(long who, GDE_SetBuffType set_effect_type)
        {
            user_info user_info = Status.GetUserInfo(who);
            if (user_info != null)
            {
                return GetSetEffectID(user_info, set_effect_type);
            }
            else return 0;
        }

        /// <summary>
        /// Returns the ID of the first deck buff whose table row has the requested set buff type;
        /// rows that cannot be found are skipped.
        /// </summary>
        protected int GetSetEffectID(user_info user_info, GDE_SetBuffType set_effect_type)
        {
            int CountSetEffect = user_info.deck_buff_list.Count;
            for (int index = 0; index < CountSetEffect; index++)
            {
                GDS_SetBuff setbuff = singleton<GameDB>.instance.FindSetEffect(user_info.deck_buff_list[index]);
                if (setbuff != null)
                {
                    if (set_effect_type == setbuff.SetBuffType) return setbuff.ID;
                }
            }
            return 0;
        }

        /// <summary>
        /// A user that is not found gives 0.
        /// </summary>
        public int GetSetEffectPoint(long who, GDE_SetBuffType set_effect_type)
        {
            user_info user_info = Status.GetUserInfo(who);
            if (user_info != null)
            {
                return GetSetEffectPoint(user_info, set_effect_type);
            }
            else return 0;
        }

        /// <summary>
        /// Same first-match search as GetSetEffectID, returning the set buff's Param.
        /// </summary>
        protected int GetSetEffectPoint(user_info user_info, GDE_SetBuffType set_effect_type)
        {
            int CountSetEffect = user_info.deck_buff_list.Count;
            for (int index = 0; index < CountSetEffect; index++)
            {
                GDS_SetBuff setbuff = singleton<GameDB>.instance.FindSetEffect(user_info.deck_buff_list[index]);
                if (setbuff != null)
                {
                    if (set_effect_type == setbuff.SetBuffType) return setbuff.Param;
                }
            }
            return 0;
        }

        /// <summary>
        /// The count cache is filled on first use only; later calls read it as of the last update.
        /// </summary>
        protected int GetOwnResortCount(long Who)
        {
            int Self = 0;
            int Friend = 0;

            if (AllUserResortCount.Count == 0)
            {
                UpdateAllUserResortCount();
            }

            // The dictionary indexer throws for a key that is not there, so Who must be an
            // account_uid in Status.AllUsers.
            Self = AllUserResortCount[Who];



                if (Status.IsTeamGame)
                {
                    // In a team game the friend's resorts are added; a friend ID of 0 or less adds
                    // nothing.
                    long FriendAccountID = Status.GetFriendUser(Who);
                    if (FriendAccountID > 0)
                        Friend = AllUserResortCount[FriendAccountID];
                }

            return Self + Friend;
        }

        /// <summary>
        /// Keys are created once, resort IDs are cached once, and the counts are recomputed on
        /// every call by scanning every resort for every user.
        /// </summary>
        public void UpdateAllUserResortCount()
        {
            // 가변 시점에 가변 오브젝트에 참조 할 수는 없으니 테이블 유저의 아이디를 key로 으로 리조트의 카운트를 센다.
            if (AllUserResortCount.Count == 0)
            {
                // 초기화 과정
                for (int i = 0; i < Status.AllUsers.Count; i++)
                {
                    // Dictionary.Add throws on a repeated key, so account_uid values in AllUsers
                    // must be unique.
                    AllUserResortCount.Add(Status.AllUsers[i].account_uid, 0);
                }
            }


            // 어차피 고정 변수이니 캐쉬에 올려둔다.
            if (AllResortIDs.Count == 0)
            {
                foreach(var pair in Status.AllBlocks)
                {
                    if (DB.FindBlock(pair.Value.id).BlockType == GDE_BlockType.GDE_BT_VacationSpot)
                    {
                        AllResortIDs.Add(pair.Value.id);
                    }
                }// 리조트 칸 아이디
            }

            // 사이클 한번에 카운트한 값
            for (int i = 0; i < Status.AllUsers.Count; i++)
            {
                long CurrentUser = Status.AllUsers[i].account_uid;
                int Count = 0;
                for (int j = 0;j < AllResortIDs.Count; j++)
                {
                    game_status_block blk_status = Status.GetBlockStatus(AllResortIDs[j]);
                    if(blk_status.owner_user_id == CurrentUser)
                    {
                        Count++;
                    }
                }

                // Each user's count is replaced rather than added to, so repeated calls do not
                // accumulate.
                AllUserResortCount[CurrentUser] = Count; // 값을 덮어씌운다.
            }
        }

        

        /// <summary>
        /// Who 0 gives 0; counts only Nation blocks owned by Who, without a teammate's blocks.
        /// </summary>
        protected int GetOwnConcertCount(long Who)
        {
            if (Who == 0) return 0;

            if (AllConcertIDs.Count == 0)
            {
                foreach (var pair in Status.AllBlocks)
                {
                    if (DB.FindBlock(pair.Value.id).BlockType == GDE_BlockType.GDE_BT_Nation)
                    {
                        AllConcertIDs.Add(pair.Value.id);
                    }
                }
                 
            }

            int Count = 0;
            for (int j = 0; j < AllConcertIDs.Count; j++)
            {
                game_status_block blk_status = Status.GetBlockStatus(AllConcertIDs[j]);
                if (blk_status.owner_user_id == Who)
                {
                    Count++;
                }
            }
            return Count;
        }

        /// <summary>
        /// Sums the tax discount option of the card on each concert hall Who owns; Who 0 gives 0.
        /// </summary>
        protected int GetSumOfTaxDiscountPoint(long Who)
        {
            if (Who == 0) return 0;

            // Fills the same concert ID cache as GetOwnConcertCount if that method has not run
            // yet.
            if (AllConcertIDs.Count == 0)
            {

                for (int i = 0; i < Status.AllBlocks.Count; i++)
                {
                    if (DB.FindBlock(Status.AllBlocks[i].id).BlockType == GDE_BlockType.GDE_BT_Nation)
                    {
                        AllConcertIDs.Add(Status.AllBlocks[i].id);
                    }
                }
            }

            int Count = 0;
            // 요청한 유저가
            user_info UserInfo = Status.GetUserInfo(Who);
            for (int j = 0; j < AllConcertIDs.Count; j++)
            {
                game_status_block blk_status = Status.GetBlockStatus(AllConcertIDs[j]);

                if(blk_status.owner_user_id == Who)
                {
                    // Each hall's own attached card is looked up in Who's card list, so a hall
                    // whose card is not in that list adds nothing.
                    Count += GetStarCardOptionPoint(UserInfo, blk_status.star_card_instance_id, GDE_StarCardOption.GDE_SCO_TAX_DISCOUNT);
                }
                
                
            }
            return Count;

        }

        #endregion

        
    }
}
