/*
 * Fills the in-game information window for a concert hall block on a nation tile. The window uses
 * one of three child frames, one each for a star card, a black card and an unowned hall.
 * SetupComponent resolves the card on the block, either from the owner or from the ghost-city
 * fields in the block status. SetDataCardAndBlock then picks the card frame, or the unowned frame
 * is used when no card is found. Each frame is driven by its own setter object, bound to its frame
 * in Awake. The two card setters share one base, which shows the block name, the grade prices, the
 * grade slots, the buff list and the bonus indicators, then resizes the panel by buff count.
 */
using common;
using Common.Game.Definition;
using common.logic.game;
using common.dto.game;
using common.msg.game;
using common.util.network;
using common.util;
using Google.Protobuf.Collections;
using protocol;
using Singleton.Data;
using RenneRa.Social;
using RenneRa.Social.Util;
using RenneRa.Window;
using ui;
using UI.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Nation-block information window. SetBlockInfo is the entry point; the three setter fields and
/// their frame bindings from Awake must exist before it runs.
/// </summary>
public class UI_Window_Information_BlockInfo_ConcertHall : UI_Window_Information_BlockInfo_Base
{
    /// <summary>
    /// Shared filler for the two card frames. It writes block-level data through CompLinker by
    /// child name and keeps the panel's baseline layout so the card frames can grow with the number
    /// of buffs.
    /// </summary>
    private class UIDataSetter_Owner : UIDataSetter
    {
        /// <summary>
        /// Bounds the slot-hiding loop in SetConcertSkillBuff. That method can fill at most three
        /// slots (passive, debuff, synergy), so raising the number of buff kinds means raising this
        /// value and adding a matching SkillBuffSlot0N object.
        /// </summary>
        protected const int IN_USE_BUFF_MAXIMUM_COUNT = 3; //해당 블럭에 발동시키고 있는 최대 버프 수 현재 패시브, 디비프 1,2개.

        /// <summary>
        /// Baseline positions and heights, recorded once by SetDefaultSize. SetSize and SetPosition
        /// always work from these values, so calling them again for another block does not stack
        /// the growth.
        /// </summary>
        private float TopContainerPosY;
        private float BottomContainerPosY;
        private float PanelBackGroundHeight;
        private float SkillBuffContentHeight;
        private float SkillBuffContainerHeight;

        /// <summary>
        /// Cached layout transforms for the linked frame, found by child name in SetDefaultSize.
        /// </summary>
        private RectTransform TopContainer;
        private RectTransform BottomContainer;
        private RectTransform PanelBackGround;
        private RectTransform SkillBuffContainer;

        public UIDataSetter_Owner()
            : base()
        {
        }

        /// <summary>
        /// Shared first step for both card setters, reached only through the derived SetData_
        /// methods. It runs the slot, buff and bonus updates even when the block's DB entry is
        /// missing, as long as the block is not null.
        /// </summary>
        protected void SetData(BlockNation block)
        {
            if (null != block)
            {
                var block_db = block.GetDB();
                if (block_db != null)
                {
                    string display_name = UIUtility.GetBlock_Name_LK(block_db.DisplayName);    // 블럭이름
                    Helper_Linker.SetText(CompLinker, "LandName_Txt", display_name);

                    // The same grade goes in as both arguments, so each call prices building
                    // directly at that one grade.
                    long grade01_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_BaseConstructPrice(block_db.ID, GDE_ConcertHallGrade.GDE_CHG_OnAir, GDE_ConcertHallGrade.GDE_CHG_OnAir);   //콘서트홀 레벨01 가격
                    long grade02_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_BaseConstructPrice(block_db.ID, GDE_ConcertHallGrade.GDE_CHG_Concert, GDE_ConcertHallGrade.GDE_CHG_Concert);   //콘서트홀 레벨02 가격
                    long grade03_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_BaseConstructPrice(block_db.ID, GDE_ConcertHallGrade.GDE_CHG_SMnation, GDE_ConcertHallGrade.GDE_CHG_SMnation);   //콘서트홀 레벨03 가격
                    Helper_Linker.SetMoney(CompLinker, "ConcertPrice01_Money", grade01_price);
                    Helper_Linker.SetMoney(CompLinker, "ConcertPrice02_Money", grade02_price);
                    Helper_Linker.SetMoney(CompLinker, "ConcertPrice03_Money", grade03_price);

                    // Resets every grade bar to the plain sprite, using names from
                    // Concert_ValueBar01 up to the integer value of GDE_CHG_SMnation.
                    // SetConcertSlot then replaces the current grade's bar. Without this reset, a
                    // highlight from a block shown earlier could stay.
                    for (int i = 0; i < (int)GDE_ConcertHallGrade.GDE_CHG_SMnation; i++)
                    {
                        string bar = string.Format("Concert_ValueBar0{0}", i + 1);

                        Sprite sp_inner = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, "Out_Common_Bg_InnerGrow01");
                        Helper_Linker.SetSprite(CompLinker, bar, sp_inner);
                    }
                }

                SetConcertSlot(block);

                SetConcertSkillBuff(block);

                SetConcertMultipleBuff(block);
            }
        }

        /// <summary>
        /// Highlights the block's current concert hall grade and greys out the others. The icon
        /// colour comes from the local player's team_color, read from GetMe, not from the block
        /// owner. If no user info exists for the local player, the slots are left as they were.
        /// </summary>
        private void SetConcertSlot(BlockNation block)
        {
            long user_id = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
            var user_info = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(user_id);
            if (user_info != null)
            {
                Sprite sp_inner = null;
                Sprite sp_grade = null;
                // 블럭의 등급
                for (int i = 1; i <= (int)GDE_ConcertHallGrade.GDE_CHG_SMnation; i++)
                {
                    if ((int)block.CH_Grade == i)
                    {
                        Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("ConcertSlotStep0{0}", i), true);
                        Helper_Linker.SetTextColor(CompLinker, string.Format("ConcertGrade0{0}_Text", i), UIUtility.HexToColor("FFFFFF", 1f));
                        Helper_Linker.SetMoneyColor(CompLinker, string.Format("ConcertPrice0{0}_Money", i), UIUtility.HexToColor("F575E6", 1f));

                        sp_inner = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, "Out_Common_Bg_InnerGrow02");
                        sp_grade = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, UIUtility.GetNationBlock_ConcertIcon_SP(block.CH_Grade, user_info.team_color));
                    }
                    else
                    {
                        Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("ConcertSlotStep0{0}", i), false);
                        Helper_Linker.SetTextColor(CompLinker, string.Format("ConcertGrade0{0}_Text", i), UIUtility.HexToColor("7D7D7D", 1f));
                        Helper_Linker.SetMoneyColor(CompLinker, string.Format("ConcertPrice0{0}_Money", i), UIUtility.HexToColor("7D7D7D", 1f));

                        sp_inner = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, "Out_Common_Bg_InnerGrow01");
                        sp_grade = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, UIUtility.GetNationBlock_ConcertIcon_SP((GDE_ConcertHallGrade)i));
                    }

                    // sp_grade and sp_inner are reassigned on every pass through one branch or the
                    // other, so each slot gets the sprites chosen for its own grade.
                    Helper_Linker.SetSprite(CompLinker, string.Format("Concert_Icon0{0}", i), sp_grade);
                    Helper_Linker.SetSprite(CompLinker, string.Format("Concert_ValueBar0{0}", i), sp_inner);
                }
            }
        }

        /// <summary>
        /// Fills the buff slots in a fixed order: passive first, then debuff, then synergy.
        /// buff_cnt is the next slot number, so the shown slots stay packed from 01 upward. For
        /// example, with no passive buff but a debuff and a synergy, the debuff goes in slot 01 and
        /// the synergy in slot 02.
        /// </summary>
        private void SetConcertSkillBuff(BlockNation block)
        {
            int buff_cnt = 0;

            // Hides all slots first, so a slot the current block does not fill never shows data
            // from a block shown earlier.
            for (int i = 1; i <= IN_USE_BUFF_MAXIMUM_COUNT; ++i)
            {
                string skill_id = string.Format("SkillBuffSlot0{0}", i);
                Helper_Linker.SetActiveLinkedGO(CompLinker, skill_id, false);
            }

            // 패시브 스킬
            GDS_ClientDefine.GDS_BlockBuff passive_buff = block.GetCurrentPassiveBuff();
            if (passive_buff != null)
            {
                ++buff_cnt;

                // The grade from the block is cast to a star card grade, so the description text
                // can be scaled by grade.
                GDE_StarCardGrade buff_grade = (GDE_StarCardGrade)block.GetCurrentPassiveBuff_BuffGrade();

                string buff_name = UIUtility.GetBlockBuff_Name(passive_buff.Name);
                string buff_desc = UIUtility.GetBlockBuff_Desc(passive_buff.Name, buff_grade);

                Sprite sp_icon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, passive_buff.BuffIcon);

                Helper_Linker.SetText(CompLinker, string.Format("SkillName0{0}_Txt", buff_cnt), buff_name);
                Helper_Linker.SetText(CompLinker, string.Format("SkillDesc0{0}_Txt", buff_cnt), buff_desc);
                Helper_Linker.SetSprite(CompLinker, string.Format("Skill0{0}_Icon", buff_cnt), sp_icon);
                Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("SkillBuffSlot0{0}", buff_cnt), true);
            }

            // 디버프 스킬
            GDS_ClientDefine.GDS_BlockBuff debuff = block.GetCurrentBuff();
            if (debuff != null)
            {
                ++buff_cnt;

                GDE_StarCardGrade buff_grade = (GDE_StarCardGrade)block.GetCurrentBuff_BuffGrade();

                string buff_name = UIUtility.GetBlockBuff_Name(debuff.Name);
                string buff_desc = UIUtility.GetBlockBuff_Desc(debuff.Name, buff_grade);

                Sprite sp_icon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, debuff.BuffIcon);

                Helper_Linker.SetText(CompLinker, string.Format("SkillName0{0}_Txt", buff_cnt), buff_name);
                Helper_Linker.SetText(CompLinker, string.Format("SkillDesc0{0}_Txt", buff_cnt), buff_desc);
                Helper_Linker.SetSprite(CompLinker, string.Format("Skill0{0}_Icon", buff_cnt), sp_icon);
                Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("SkillBuffSlot0{0}", buff_cnt), true);
            }

            // 시너지 스킬
            if (block.CheckSynergyBuff_Neighbor())
            {
                var block_db = GameDB.instance.FindBlock(block.BlockID);
                if (block_db != null)
                {
                    ++buff_cnt;

                    // Stays 0 if no neighbour status or passive buff is found. When both the B and
                    // F neighbours qualify, the F check runs second and its grade replaces the one
                    // from B.
                    GDE_StarCardGrade buff_grade = 0;
                    if (block.CheckSynergyBuff_Neighbor_B())
                    {
                        common.dto.game.game_status_block status_block = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(block_db.Neighbor_B);
                        if (status_block != null && status_block.current_passive_buff != null)
                        {
                            buff_grade = (GDE_StarCardGrade)status_block.current_passive_buff.buff_grade;
                        }
                    }

                    if (block.CheckSynergyBuff_Neighbor_F())
                    {
                        common.dto.game.game_status_block status_block = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(block_db.Neighbor_F);
                        if (status_block != null && status_block.current_passive_buff != null)
                        {
                            buff_grade = (GDE_StarCardGrade)status_block.current_passive_buff.buff_grade;
                        }
                    }

                    string skill_name = Localization.Instance.GetLocalizeStr("SKILL_AFFECT_NAME_SYNERGY");
                    string desc = Localization.Instance.GetLocalizeStr_ReservedWord("SKILL_SPECIAL_SYNERGY", buff_grade);
                    Sprite sp_icon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, "Synergy");

                    Helper_Linker.SetText(CompLinker, string.Format("SkillName0{0}_Txt", buff_cnt), skill_name);
                    Helper_Linker.SetText(CompLinker, string.Format("SkillDesc0{0}_Txt", buff_cnt), desc);
                    Helper_Linker.SetSprite(CompLinker, string.Format("Skill0{0}_Icon", buff_cnt), sp_icon);
                    Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("SkillBuffSlot0{0}", buff_cnt), true);
                }
            }

            // When no buff was placed, the "none" label is shown in place of the empty slots.
            bool active_buff = (buff_cnt > 0) ? true : false;
            Helper_Linker.SetActiveLinkedGO(CompLinker, "NoneBuff_Txt", !active_buff);
        }

        /// <summary>
        /// Switches each of the four bonus indicators to its "On" or "Off" state from the block
        /// status, then prints the admission multiplier. The global TV station counts only when it
        /// has an owner (owner id above 0) who is on the same team as this block's owner.
        /// </summary>
        private void SetConcertMultipleBuff(BlockNation block)
        {
            common.dto.game.game_status_block status = block.GetStatus();
            common.dto.game.game_status_block tv_status = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(AbstractGlobalInstance<GameMapManager>.Get().GetBlock_GlobalTVStation().BlockID);

            bool same_team_tvstation = false;
            if (tv_status.owner_user_id > 0 && AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(tv_status.owner_user_id, status.owner_user_id))
            {
                same_team_tvstation = true;
            }

            string mode = string.Empty;
            // 뮤직 페스티벌
            mode = (status.is_festival) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "MusicFestival", mode);

            // GlobalTVStation
            mode = (same_team_tvstation) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "GlobalTVStation", mode);

            // MusicAward
            mode = (status.award_count > 0) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "MusicAward", mode);

            // Monopoly
            mode = (status.is_monopoly) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "Monopoly", mode);

            // UI 영역
            float multi_bonus = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionMultiplyNum(block.BlockID);
            Helper_Linker.SetText(CompLinker, "MultipleNum_Text", multi_bonus.ToString());
        }

        /// <summary>
        /// Must run after LinkToGameObject, because it looks up children of goTarget. It must also
        /// run before the first SetSize or SetPosition, since those read the cached transforms and
        /// baseline values. Awake calls it only for the two card setters.
        /// </summary>
        public void SetDefaultSize()
        {
            // Container
            this.TopContainer = this.goTarget.transform.FindChild("Top_Container").GetComponent<RectTransform>();
            this.BottomContainer = this.goTarget.transform.FindChild("Bottom_Container").GetComponent<RectTransform>();
            this.PanelBackGround = this.goTarget.transform.FindChild("Panel_Bg").GetComponent<RectTransform>();
            this.SkillBuffContainer = this.goTarget.transform.FindChild("SkillBuff_Container").GetComponent<RectTransform>();

            this.TopContainerPosY = this.TopContainer.localPosition.y;
            this.BottomContainerPosY = this.BottomContainer.localPosition.y;
            this.PanelBackGroundHeight = this.PanelBackGround.rect.height;
            this.SkillBuffContainerHeight = this.SkillBuffContainer.rect.height;
        }

        /// <summary>
        /// Grows the panel background by 55 for each buff once the block has more than one buff.
        /// For example, with 3 buffs the height becomes the baseline plus 165. With 0 or 1 buff it
        /// goes back to the baseline height.
        /// </summary>
        public void SetSize(BlockNation block)
        {
            int buff_num = block.GetAllBuffCount();
            const float INC_HEIGHT_ONE_BUFF_NUM = 55f;

            if (buff_num > 1)
            {
                var one_buff_height = (float)INC_HEIGHT_ONE_BUFF_NUM * buff_num;
                this.PanelBackGround.sizeDelta = new Vector2(this.PanelBackGround.sizeDelta.x, this.PanelBackGroundHeight + one_buff_height);
            }
            else
            {
                this.PanelBackGround.sizeDelta = new Vector2(this.PanelBackGround.sizeDelta.x, this.PanelBackGroundHeight);
            }
        }

        /// <summary>
        /// Moves the top and bottom containers apart by half of the panel growth each, so together
        /// they match what SetSize adds. For example, with 3 buffs the top moves up 82.5 and the
        /// bottom down 82.5, for 165 in total. With 0 or 1 buff both go back to their baselines.
        /// </summary>
        public void SetPosition(BlockNation block)
        {
            int buff_num = block.GetAllBuffCount();
            const float INC_HEIGHT_ONE_BUFF_NUM = 55f;

            if (buff_num > 1)
            {
                var one_buff_height = (float)(INC_HEIGHT_ONE_BUFF_NUM * buff_num) * 0.5f;
                this.TopContainer.localPosition = new Vector3(this.TopContainer.localPosition.x, this.TopContainerPosY + one_buff_height);
                this.BottomContainer.localPosition = new Vector3(this.TopContainer.localPosition.x, this.BottomContainerPosY - one_buff_height);
            }
            else
            {
                this.TopContainer.localPosition = new Vector3(this.TopContainer.localPosition.x, this.TopContainerPosY);
                this.BottomContainer.localPosition = new Vector3(this.TopContainer.localPosition.x, this.BottomContainerPosY);
            }
        }
    }

    /// <summary>
    /// Setter for a regular star card frame. It adds the singer name, the card art, the grade frame
    /// and the cost lines on top of the shared block data.
    /// </summary>
    private class UIDataSetter_StarCard : UIDataSetter_Owner
    {
        public UIDataSetter_StarCard()
            : base()
        {
        }

        /// <summary>
        /// A null block skips everything. The block data is written before the card checks, so the
        /// block part still updates when the card or its DB entry is missing and the method returns
        /// early.
        /// </summary>
        public void SetData_StarCard(BlockNation block, common.dto.game.star_card card)
        {
            if (null != block)
            {
                SetData(block);

                var nd_star_card = card;
                if (null == nd_star_card)
                {
                    return;
                }

                var star_card_db = GameDB.instance.FindStarCard(nd_star_card.id_db);
                if (null == star_card_db)
                {
                    return;
                }

                long my_id = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

                string card_name = UIUtility.GetStarCard_Name_LK(star_card_db.Name);
                Sprite sp_bg_standing = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK_PIC, star_card_db.ImgName + "_S");
                Sprite sp_frame = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK, UIUtility.GetStarCard_SmallFrame_SP(star_card_db.CardType, nd_star_card.grade));

                Helper_Linker.SetText(CompLinker, "SingerName_Txt", card_name);
                Helper_Linker.SetSprite(CompLinker, "StarCard_Img", sp_bg_standing);
                Helper_Linker.SetSprite(CompLinker, "StarCardFrame_Img", sp_frame);

                // Both costs are worked out from the local player's point of view, using my_id.
                long admission_cost = block.CalMoney_Admission(my_id);
                long takeover_cost = block.CalMoney_TakeOverPrice(my_id);

                // Starts as true, so an unowned block (owner id 0 or below) shows its costs in
                // green. Only an owner outside the local player's team turns them red.
                bool is_owner_my_team = true;
                if (block.GetBlockOwnerID() > 0)
                {
                    if (!AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(block.GetBlockOwnerID(), AbstractGlobalInstance<GameManager>.Get().MyID))
                    {
                        is_owner_my_team = false;
                    }
                }

                // 내 입장에서 실제 금액에 대한 색상 처리
                Color color_feling_good = (is_owner_my_team) ? UIUtility.HexToColor("4ED658", 1f) : UIUtility.HexToColor("DB3D3D", 1f);
                Color color_takeover = (is_owner_my_team) ? UIUtility.HexToColor("4ED658", 1f) : UIUtility.HexToColor("DB3D3D", 1f);

                Helper_Linker.SetMoney(CompLinker, "Admission_Money", admission_cost);
                Helper_Linker.SetMoney(CompLinker, "TakeOverPrice_Money", takeover_cost);
                Helper_Linker.SetMoneyColor(CompLinker, "Admission_Money", color_feling_good);
                Helper_Linker.SetMoneyColor(CompLinker, "TakeOverPrice_Money", color_takeover);
            }
        }
    }

    /// <summary>
    /// Setter for the black card frame. On top of the star card fields it adds a title, the card's
    /// main skill (name, description, trigger, icon) and a star row.
    /// </summary>
    private class UIDataSetter_BlackCard : UIDataSetter_Owner
    {
        public UIDataSetter_BlackCard()
            : base()
        {
        }

        /// <summary>
        /// Each return leaves the rest of the frame with whatever it held before. A missing skill
        /// DB entry also skips the card name, the art and the costs, not only the skill part.
        /// </summary>
        public void SetData_BlockCard(BlockNation block, common.dto.game.star_card card)
        {
            SetData(block);

            var nd_star_card = card;
            if (null == nd_star_card)
            {
                return;
            }

            var star_card_db = GameDB.instance.FindStarCard(nd_star_card.id_db);
            if (null == star_card_db)
            {
                return;
            }

            var skill_info_db = GameDB.instance.FindStarCardSkill_UIMain(star_card_db.SkillID);
            if (null == skill_info_db)
            {
                return;
            }

            long my_id = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

            string card_name = UIUtility.GetStarCard_Name_LK(star_card_db.Name);
            string card_title = UIUtility.GetStarCard_Title_LK(star_card_db.Title);
            Sprite sp_bg_standing = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK_PIC, star_card_db.ImgName + "_S");
            Sprite sp_frame = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK, UIUtility.GetStarCard_SmallFrame_SP(star_card_db.CardType, nd_star_card.grade));

            Helper_Linker.SetText(CompLinker, "SingerName_Txt", card_name);
            Helper_Linker.SetText(CompLinker, "TitleName_Txt", card_title);
            Helper_Linker.SetSprite(CompLinker, "StarCard_Img", sp_bg_standing);
            Helper_Linker.SetSprite(CompLinker, "StarCardFrame_Img", sp_frame);

            long admission_cost = block.CalMoney_Admission(my_id);
            long takeover_cost = block.CalMoney_TakeOverPrice(my_id);

            bool is_owner_my_team = true;
            if (block.GetBlockOwnerID() > 0)
            {
                if (!AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(block.GetBlockOwnerID(), AbstractGlobalInstance<GameManager>.Get().MyID))
                {
                    is_owner_my_team = false;
                }
            }

            // 내 입장에서 실제 금액에 대한 색상 처리
            Color color_feling_good = (is_owner_my_team) ? UIUtility.HexToColor("4ED658", 1f) : UIUtility.HexToColor("DB3D3D", 1f);
            Color color_takeover = (is_owner_my_team) ? UIUtility.HexToColor("4ED658", 1f) : UIUtility.HexToColor("DB3D3D", 1f);

            Helper_Linker.SetMoney(CompLinker, "Admission_Money", admission_cost);
            Helper_Linker.SetMoney(CompLinker, "TakeOverPrice_Money", takeover_cost);
            Helper_Linker.SetMoneyColor(CompLinker, "Admission_Money", color_feling_good);
            Helper_Linker.SetMoneyColor(CompLinker, "TakeOverPrice_Money", color_takeover);

            string skill_name = UIUtility.GetStarCard_SkillName_LK(skill_info_db.Name);
            // The skill description is looked up with the card's grade, so the text matches the
            // grade of this card instance.
            string skill_desc = UIUtility.GetStarCard_SkillDesc_LK(skill_info_db.Name, nd_star_card.grade);
            string skill_trigger = UIUtility.GetStarCard_SkillTrigger_LK(skill_info_db.TriggerType);
            Sprite sp_icon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, skill_info_db.SkillIcon);

            Helper_Linker.SetText(CompLinker, "SkillName_Txt", skill_name);
            Helper_Linker.SetText(CompLinker, "SkillDesc_Txt", skill_desc);
            Helper_Linker.SetText(CompLinker, "SkillTrigger_Txt", skill_trigger);
            Helper_Linker.SetSprite(CompLinker, "Skill_Icon", sp_icon);

            SetStarMark(nd_star_card.grade);
        }
        /// <summary>
        /// Turns on each star whose grade is at or below the card's grade. An enum member with
        /// integer value n drives the object Star_0{n-1}, so the first member in the range controls
        /// the star with the lowest index.
        /// </summary>
        public void SetStarMark(GDE_StarCardGrade grade)
        {
            for (GDE_StarCardGrade i = GDE_StarCardGrade.GDE_SCG_CP; i <= GDE_StarCardGrade.GDE_SCG_S; ++i)
            {
                Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("Star_0{0}", (int)i - 1), (int)i <= (int)grade);
            }
        }
    }

    /// <summary>
    /// Setter for the frame used when no card is found. It shows the block name, the grade prices
    /// and the bonus indicators, and sets both costs to zero. It never resizes or moves anything.
    /// </summary>
    private class UIDataSetter_NoneOwner : UIDataSetter
    {
        public UIDataSetter_NoneOwner()
            : base()
        {
        }

        /// <summary>
        /// Updates the bonus indicators before the DB check, so they refresh even when the block's
        /// DB entry is missing. No grade slot is highlighted here; every grade bar is set to the
        /// plain sprite.
        /// </summary>
        public void SetData(BlockNation block)
        {
            if (null != block)
            {
                SetConcertMultipleBuff(block);

                var block_db = block.GetDB();
                if (block_db != null)
                {
                    string display_name = UIUtility.GetBlock_Name_LK(block_db.DisplayName);    // 블럭이름
                    Helper_Linker.SetText(CompLinker, "LandName_Txt", display_name);

                    long grade01_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_BaseConstructPrice(block_db.ID, GDE_ConcertHallGrade.GDE_CHG_OnAir, GDE_ConcertHallGrade.GDE_CHG_OnAir);   //콘서트홀 레벨01 가격
                    long grade02_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_BaseConstructPrice(block_db.ID, GDE_ConcertHallGrade.GDE_CHG_Concert, GDE_ConcertHallGrade.GDE_CHG_Concert);   //콘서트홀 레벨02 가격
                    long grade03_price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_BaseConstructPrice(block_db.ID, GDE_ConcertHallGrade.GDE_CHG_SMnation, GDE_ConcertHallGrade.GDE_CHG_SMnation);   //콘서트홀 레벨03 가격
                    Helper_Linker.SetMoney(CompLinker, "ConcertPrice01_Money", grade01_price);
                    Helper_Linker.SetMoney(CompLinker, "ConcertPrice02_Money", grade02_price);
                    Helper_Linker.SetMoney(CompLinker, "ConcertPrice03_Money", grade03_price);

                    Helper_Linker.SetMoney(CompLinker, "Admission_Money", 0);
                    Helper_Linker.SetMoney(CompLinker, "TakeOverPrice_Money", 0);

                    for (int i = 0; i < (int)GDE_ConcertHallGrade.GDE_CHG_SMnation; i++)
                    {
                        string bar = string.Format("Concert_ValueBar0{0}", i + 1);

                        Sprite sp_inner = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, "Out_Common_Bg_InnerGrow01");
                        Helper_Linker.SetSprite(CompLinker, bar, sp_inner);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the card setters' version: the TV station indicator needs a station owner
        /// with an id above 0 on the same team as this block's owner.
        /// </summary>
        private void SetConcertMultipleBuff(BlockNation block)
        {
            common.dto.game.game_status_block status = block.GetStatus();
            common.dto.game.game_status_block tv_status = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetBlockStatus(AbstractGlobalInstance<GameMapManager>.Get().GetBlock_GlobalTVStation().BlockID);

            bool same_team_tvstation = false;
            if (tv_status.owner_user_id > 0 && AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(tv_status.owner_user_id, status.owner_user_id))
            {
                same_team_tvstation = true;
            }

            string mode = string.Empty;
            // 뮤직 페스티벌
            mode = (status.is_festival) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "MusicFestival", mode);

            // GlobalTVStation
            mode = (same_team_tvstation) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "GlobalTVStation", mode);

            // MusicAward
            mode = (status.award_count > 0) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "MusicAward", mode);

            // Monopoly
            mode = (status.is_monopoly) ? "On" : "Off";
            Helper_Linker.ToggleLinkedObject(CompLinker, "Monopoly", mode);

            // UI 영역
            float multi_bonus = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionMultiplyNum(block.BlockID);
            Helper_Linker.SetText(CompLinker, "MultipleNum_Text", multi_bonus.ToString());
        }
    }

    /// <summary>
    /// One setter per child frame. SetupComponent and SetDataCardAndBlock keep only one of the
    /// three frames active at a time.
    /// </summary>
    private UIDataSetter_StarCard Setter_StarCard = new UIDataSetter_StarCard();
    private UIDataSetter_BlackCard Setter_BlackCard = new UIDataSetter_BlackCard();
    private UIDataSetter_NoneOwner Setter_NoneOwner = new UIDataSetter_NoneOwner();

    public UI_Window_Information_BlockInfo_ConcertHall()
        : base(WindowID.BEGIN_INGAME_INFORMATION, true)
    {
    }

    /// <summary>
    /// Each setter is bound to its frame first, because SetDefaultSize reads goTarget. The unowned
    /// setter is never resized, so it needs no baseline.
    /// </summary>
    private void Awake()
    {
        Setter_StarCard.LinkToGameObject(transform.FindChild("Window_Frame_StarCard").gameObject);
        Setter_BlackCard.LinkToGameObject(transform.FindChild("Window_Frame_BlackCard").gameObject);
        Setter_NoneOwner.LinkToGameObject(transform.FindChild("Window_Frame_NoneOwner").gameObject);

        Setter_StarCard.SetDefaultSize();
        Setter_BlackCard.SetDefaultSize();
    }

    /// <summary>
    /// Handles only nation-type blocks and returns false for any other type. Data is filled in
    /// before SetStepOpen is called.
    /// </summary>
    public override bool SetBlockInfo(BlockBase block)
    {
        if (block.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
        {
            SetupComponent((BlockNation)block);
            SetStepOpen();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Tells GameUI before the base class shows the window. HideWindow follows the same order.
    /// </summary>
    public override void ShowWindow(bool isAnimation)
    {
        AbstractGlobalInstance<GameUI>.Get().InformationUI_ShowWindow();
        base.ShowWindow(isAnimation);
    }

    public override void HideWindow(bool isAnimation)
    {
        AbstractGlobalInstance<GameUI>.Get().InformationUI_HideWindow();
        base.HideWindow(isAnimation);
    }

    /// <summary>
    /// Finds the card to show. An owned block uses the owner's card at CH_StarCardInstID. An
    /// unowned block with a ghost-city owner id above 0 uses a global ghost card when the owner is
    /// the system ghost-city owner, or otherwise that player's card. Always returns true.
    /// </summary>
    private bool SetupComponent(BlockNation block)
    {
        var owner_player = block.Owner;
        star_card card = null;
        if (owner_player != null)
        {
            card = owner_player.GetStarCard(block.CH_StarCardInstID);
        }
        else if (owner_player == null && block.GetStatus().ghostcity_owner_id > 0)
        {
            if (block.GetStatus().ghostcity_owner_id == Const.SYSTEM_GHOSTCITY_OWNER_ID)
            {
                card = AbstractGlobalInstance<GameManager>.Get().GameStatus.FindGhostStarCard(block.GetStatus().ghostcity_star_card_instance_id);
            }
            else
            {
                owner_player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(block.GetStatus().ghostcity_owner_id);
                card = owner_player.GetStarCard(block.GetStatus().ghostcity_star_card_instance_id);
            }
        }

        // Without a resolved card, the unowned frame is activated before it is filled, and the
        // card frames are hidden.
        if (null != card)
        {
            SetDataCardAndBlock(block, card);
        }
        else
        {
            Setter_NoneOwner.goTarget.SetActive(true);
            Setter_StarCard.goTarget.SetActive(false);
            Setter_BlackCard.goTarget.SetActive(false);

            Setter_NoneOwner.SetData(block);
        }

        return true;
    }

    /// <summary>
    /// Chooses the frame from the card type in the DB: black cards go to the black card setter and
    /// every other type to the star card setter. Data is written before the layout, and the chosen
    /// frame is activated last. If the card's DB entry is not found, no frame is toggled, so the
    /// frames keep their earlier active states.
    /// </summary>
    private void SetDataCardAndBlock(BlockNation block, star_card _nd_starcard)
    {
        if (_nd_starcard != null)
        {
            var star_card_db = GameDB.instance.FindStarCard(_nd_starcard.id_db);
            if (star_card_db != null)
            {
                if (star_card_db.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
                {
                    Setter_BlackCard.SetData_BlockCard(block, _nd_starcard);
                    Setter_BlackCard.SetPosition(block);
                    Setter_BlackCard.SetSize(block);
                    Setter_BlackCard.goTarget.SetActive(true);
                    Setter_StarCard.goTarget.SetActive(false);
                    Setter_NoneOwner.goTarget.SetActive(false);
                }
                else
                {
                    Setter_StarCard.SetData_StarCard(block, _nd_starcard);
                    Setter_StarCard.SetPosition(block);
                    Setter_StarCard.SetSize(block);
                    Setter_StarCard.goTarget.SetActive(true);
                    Setter_BlackCard.goTarget.SetActive(false);
                    Setter_NoneOwner.goTarget.SetActive(false);
                }
            }
        }
    }
}
