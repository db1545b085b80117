/*
 * Encodes and decodes the result a user sends back for each choice as a flat List<long>, with a
 * MakeParam_ and ParseParam_ pair per choice. Make writes fields in a fixed order and Parse reads
 * them back by index, so both methods of a pair must keep the same order. Every layout is
 * fixed-size except PaymentMethodSelect, which appends a trailing run of block IDs. Enum and bool
 * values are stored as long and converted back on parse. A list shorter than its layout makes
 * Parse throw.
 */
using System.Collections.Generic;

namespace common.logic.game
{
    /// 유저의 선택 결과 관련 파라미터 관리 클래스
    public class UserSelectionParam
    {
        //---------------------/
        // PLAYORDER_SELECTED	/
        //---------------------/
        public static List<long> MakeParam_SelectOrderCard(long Who, int SelectedOrderCardNo)
        {
            // Layout: [Who, selected order card number].
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(Who);
            UserSelectionParams.Add(SelectedOrderCardNo);

            return UserSelectionParams;
        }
        public static void ParseParam_SelectOrderCard(List<long> Params, ref long Who, ref int SelectedOrderCardNo)
        {
            Who = Params[0];
            // The card number is narrowed back to int.
            SelectedOrderCardNo = (int)Params[1];
        }

        //---------------------/
        // ROLLING_DICE_DONE	/
        //---------------------/
        public static List<long> MakeParam_DiceResult(int UserDiceNo, int ActiveSkillBlockID)
        {
            // Layout: [dice number, active skill block ID].
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(UserDiceNo);
            UserSelectionParams.Add(ActiveSkillBlockID);

            return UserSelectionParams;
        }
        public static void ParseParam_DiceResult(List<long> Params, ref int DiceNo, ref int ActiveSkillBlockID)
        {
            // Both slots are read by position, dice number first.
            DiceNo = (int)Params[0];
            ActiveSkillBlockID = (int)Params[1];
        }

        //------------------------------/
        // ROLLING_DICE_DONE_SERVER		/
        //------------------------------/
        // 서버가 강제로 다이스를 수정한다.
        public static List<long> MakeParam_DiceResult_SERVER_MODIFY(bool bUseActiveSkill, int Dice_1, int Dice_2, int ActiveSkillBlockID)
        {
            // The list holds only longs, so the bool is stored as 1 or 0. Layout: [flag, dice 1,
            // dice 2, skill block].
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(bUseActiveSkill ? 1 : 0);
            UserSelectionParams.Add(Dice_1);
            UserSelectionParams.Add(Dice_2);
            UserSelectionParams.Add(ActiveSkillBlockID);

            return UserSelectionParams;
        }
        public static void ParseParam_DiceResult_SERVER_MODIFY(List<long> Params, ref bool bUseActiveSkill, ref int Dice_1, ref int Dice_2, ref int ActiveSkillBlockID)
        {
            // Any positive value reads as true, so 1 maps back to true and 0 to false.
            bUseActiveSkill = Params[0] > 0;
            Dice_1 = (int)Params[1];
            Dice_2 = (int)Params[2];
            ActiveSkillBlockID = (int)Params[3];
        }

        //------------------------------/
        // ROLLING_DICE_DONE_TAX		/
        //------------------------------/
        public static List<long> MakeParam_DiceResult_Tax(int UserDiceNo)
        {
            // Single-value layout holding the dice number.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(UserDiceNo);

            return UserSelectionParams;
        }
        public static int ParseParam_DiceResult_Tax(List<long> Params)
        {
            // Returns the value directly instead of through a ref parameter; an empty list throws.
            return (int)Params[0];
        }

        //------------------------------/
        // SELECT_TARGET_BLOCK_DONE		/
        //------------------------------/
        // 효과 대상 선택
        // 효과 대상이 2개 이상이면 유저가 선택해서 지정
        public static List<long> MakeParam_SelectBlock(long Who, int SelectedBlockID)
        {
            // Layout: [Who, selected block ID].
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(Who);
            UserSelectionParams.Add(SelectedBlockID);

            return UserSelectionParams;
        }
        public static void ParseParam_SelectBlock(List<long> Params, ref long Who, ref int SelectedBlockID)
        {
            Who = Params[0];
            SelectedBlockID = (int)Params[1];
        }

        //------------------------------/
        // UNKNOWN						/
        //------------------------------/
        public static List<long> MakeParam_UserSelection(UserSelectionID UsrSelectionID)
        {
            // Single value: the UserSelectionID cast to int, then widened to long by Add.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add((int)UsrSelectionID);

            return UserSelectionParams;
        }
        public static UserSelectionID ParseParam_UserSelection(List<long> Params)
        {
            // Casts index 0 straight back to UserSelectionID, again returning it rather than using
            // ref.
            return (UserSelectionID)Params[0];
        }

        //------------------------------/
        // PLAYER_MINIGAME_DONE			/
        //------------------------------/
        // 가위바위보
        public static List<long> MakeParam_MiniGame(long Who, MiniGame_RockPaperScissor Choice)
        {
            // Layout: [Who, choice], with the MiniGame_RockPaperScissor value widened to long.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(Who);
            UserSelectionParams.Add((long)Choice);

            return UserSelectionParams;
        }
        public static void ParseParam_MiniGame(List<long> Params, ref long Who, ref MiniGame_RockPaperScissor Choice)
        {
            Who = Params[0];
            // Index 1 is cast back to the enum.
            Choice = (MiniGame_RockPaperScissor)Params[1];
        }

        //------------------------------/
        // HOST_CONCERTHALL				/
        //------------------------------/
        // 주최 라는 버튼을 누른다.

        public static List<long> MakeParam_HostConcertHall(UserSelectionID yes_or_no, long StarCardInstID, GDE_ConcertHallGrade Grade)
        {
            // Layout: [yes/no selection, star card instance ID, grade];
            // MakeParam_TakeOverConcertHall uses the identical order.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add((long)yes_or_no);
            UserSelectionParams.Add(StarCardInstID);
            UserSelectionParams.Add((long)Grade);

            return UserSelectionParams;
        }
        public static void ParseParam_HostConcertHall(List<long> Params, ref UserSelectionID yes_or_no, ref long StarCardInstID, ref GDE_ConcertHallGrade Grade)
        {
            // Fields are read by fixed index in write order.
            yes_or_no = (UserSelectionID)Params[0];
            StarCardInstID = Params[1];
            Grade = (GDE_ConcertHallGrade)Params[2];
        }
        //------------------------------/
        // UPGRADE_CONCERTHALL				/
        //------------------------------/
        public static List<long> MakeParam_UpgradeConcertHall(UserSelectionID yes_or_no, GDE_ConcertHallGrade Grade)
        {
            // Two values, [yes/no, grade], with no star card instance ID, unlike host and
            // takeover.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add((long)yes_or_no);
            UserSelectionParams.Add((long)Grade);

            return UserSelectionParams;
        }
        public static void ParseParam_UpgradeConcertHall(List<long> Params, ref UserSelectionID yes_or_no, ref GDE_ConcertHallGrade Grade)
        {

            // Index 0 is the selection and index 1 the grade.
            yes_or_no = (UserSelectionID)Params[0];
            Grade = (GDE_ConcertHallGrade)Params[1];
        }



        //------------------------------/
        // TAKEOVER_CONCERTHALL				/
        //------------------------------/

        public static List<long> MakeParam_TakeOverConcertHall(UserSelectionID yes_or_no, long StarCardInstID, GDE_ConcertHallGrade Grade)
        {
            // Same three-value layout as MakeParam_HostConcertHall.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add((long)yes_or_no);
            UserSelectionParams.Add(StarCardInstID);
            UserSelectionParams.Add((long)Grade);

            return UserSelectionParams;
        }
        public static void ParseParam_TakeOverConcertHall(List<long> Params, ref UserSelectionID yes_or_no, ref long StarCardInstID, ref GDE_ConcertHallGrade Grade)
        {
            // Same reading order as ParseParam_HostConcertHall.
            yes_or_no = (UserSelectionID)Params[0];
            StarCardInstID = Params[1];
            Grade = (GDE_ConcertHallGrade)Params[2];
        }
        //------------------------------/
        // REVIVE_CONCERTHALL			/
        //------------------------------/
        public static List<long> MakeParam_ReviveConcertHall(UserSelectionID yes_or_no)
        {
            // Single value: the yes/no selection.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add((long)yes_or_no);

            return UserSelectionParams;
        }
        public static void ParseParam_ReviveConcertHall(List<long> Params, ref UserSelectionID yes_or_no)
        {
            yes_or_no = (UserSelectionID)Params[0];
        }

        //------------------------------/
        // SELECT_SKILL_TARGET_PLAYER	/
        //------------------------------/
        public static List<long> MakeParam_SelectPlayer(long Who, long SelctedPlayer)
        {
            // Layout: [Who, selected player ID]; both are long, so nothing is narrowed.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(Who);
            UserSelectionParams.Add(SelctedPlayer);

            return UserSelectionParams;
        }
        public static void ParseParam_SelectPlayer(List<long> Params, ref long Who, ref long SelectedPlayer)
        {
            Who = Params[0];
            SelectedPlayer = Params[1];
        }

        //------------------------------/
        // DISCARD_SMCARD_SELECT		/
        //------------------------------/
        // 스타로드 카드 버리기
        public static List<long> MakeParam_DiscardSMCard(int SMCardID)
        {
            // Single value: the discarded card ID.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add(SMCardID);

            return UserSelectionParams;
        }
        public static void ParseParam_DiscardSMCard(List<long> Params, ref int SMCardID)
        {
            SMCardID = (int)Params[0];
        }
        //------------------------------/
        // PAYMENT_METHOD_SELECT        /
        //------------------------------/
        public static List<long> MakeParam_PaymentMethodSelect(UserSelectionID UserSelection, List<int> DisposalBlocks)
        {
            // Layout is [selection, then block IDs with no count]; a null DisposalBlocks writes
            // only the selection.
            List<long> UserSelectionParams = new List<long>();
            UserSelectionParams.Clear();

            UserSelectionParams.Add((long)UserSelection);

            // Null is accepted so that choices other than disposal can send just the selection.
            if (DisposalBlocks != null)
            {
                for (int i = 0; i < DisposalBlocks.Count; ++i)
                {
                    UserSelectionParams.Add(DisposalBlocks[i]);
                }
            }

            return UserSelectionParams;
        }
        public static void ParseParam_PaymentMethodSelect(List<long> Params, ref UserSelectionID SelectedMethod, ref List<int> DisposalBlocks)
        {
            // Block IDs are read only when the selection is PAYMENT_METHOD_DISPOSAL; for any other
            // selection, trailing values are ignored.
            SelectedMethod = (UserSelectionID)Params[0];

            if (SelectedMethod == UserSelectionID.PAYMENT_METHOD_DISPOSAL)
            {
                // Appends without clearing DisposalBlocks, so the caller should pass an empty
                // list; it must be non-null when disposal is selected.
                for (int i = 1; i < Params.Count; ++i)
                {
                    DisposalBlocks.Add((int)Params[i]);
                }
            }
        }
    }
}
