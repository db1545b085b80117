/*
 * Supplies the time value used to synchronise each step of play, looked up in two static tables,
 * one for player actions that await input and one for game operations. Each getter returns the
 * table value when the id is listed and a fixed default otherwise.
 */
using System.Collections.Generic;

using common.dto.game;

namespace common.logic.game
{
    public class GameSyncData
    {
        /// <summary>
        /// Unlisted actions fall back to 10f. Example: MINIGAME_SELECT yields 5f, ROLLING_DICE 15f,
        /// and an action missing from the table 10f; PLAYORDER_CARD_SELECT is listed at 10f, the
        /// same as the default.
        /// </summary>
        public static float GetPlayerActionSyncTime(PlayerActionID ActID)
        {
            if (AllPlayerActionSyncTime.ContainsKey(ActID))
                return AllPlayerActionSyncTime[ActID];

            return 10f;
        }
        /// <summary>
        /// Unlisted operations fall back to 0f, so any operation not in the table gets no time;
        /// BEGIN_OPT_MOVEPLAYER, for example, yields 2.0f.
        /// </summary>
        public static float GetGameOperationSyncTime(GameOperationID OptID)
        {
            if (AllGameOperationSyncTime.ContainsKey(OptID))
                return AllGameOperationSyncTime[OptID];

            return 0f;
        }

        /// <summary>
        /// Protected and mutable, so derived classes can add or change entries; because the
        /// dictionary is static, such edits affect every caller.
        /// </summary>
        protected static Dictionary<PlayerActionID, float> AllPlayerActionSyncTime = new Dictionary<PlayerActionID, float>()
        {
                {PlayerActionID.PLAYORDER_CARD_SELECT, 10f}
            ,   {PlayerActionID.ROLLING_DICE, 15f}
            ,   {PlayerActionID.ROLLING_DICE_TAX, 15f}
            ,   {PlayerActionID.AIRPLANE_DESTINATION_BLOCK_SELECT, 15f}
            ,   {PlayerActionID.ESCAPE_WAY_SELECT, 10f}
            ,   {PlayerActionID.PAYMENT_METHOD_SELECT, 15f}
            ,   {PlayerActionID.UPGRADE_CONCERT_HALL_BLOCK_SELECT, 15f}
            ,   {PlayerActionID.OPEN_AWARD_CONCERTHALL_BLOCK_SELECT, 15f}
            ,   {PlayerActionID.MINIGAME_SELECT, 5f}
            ,   {PlayerActionID.SELECT_SKILL_TARGET_BLOCK, 15f}
            ,   {PlayerActionID.SELECT_SKILL_TARGET_PLAYER, 15f}
            ,   {PlayerActionID.USE_SMCARD_YESNO, 15f}
            ,   {PlayerActionID.DISCARD_SMCARD_SELECT, 15f}
            ,   {PlayerActionID.BUILD_RESORT, 10f}
            ,   {PlayerActionID.HOST_CONCERTHALL, 15f}
            ,   {PlayerActionID.UPGRADE_CONCERTHALL, 10f}
            ,   {PlayerActionID.TAKEOVER_CONCERTHALL, 15f}
        };

        /// <summary>
        /// Values run from 0.1f for BEGIN_OPT_SYSTEM to 4.0f for PLAYER_BANKRUPTCY, the largest in
        /// the table.
        /// </summary>
        protected static Dictionary<GameOperationID, float> AllGameOperationSyncTime = new Dictionary<GameOperationID, float>()
        {
                {GameOperationID.BEGIN_OPT_SYSTEM, 0.1f}
            ,   {GameOperationID.BEGIN_OPT_MOVEPLAYER, 2.0f}
            ,   {GameOperationID.MOVEPLAYER_DIRECT, 1.0f}
            ,   {GameOperationID.PLAYER_BANKRUPTCY, 4.0f}
            ,   {GameOperationID.TELEPORT_PLAYER_SKILL, 1.0f}
            ,   {GameOperationID.NOTIFY_SKILL_EXECUTION, 0.5f}
            ,   {GameOperationID.NOTIFY_BLOCK_BUFF_EFFECT, 0.5f}
            ,   {GameOperationID.NOTIFY_PLAYER_BUFF_EFFECT, 0.5f}
            ,   {GameOperationID.USE_ACTIVE_SKILL, 0.5f}
            ,   {GameOperationID.BEGIN_OPT_SMCARD, 1.0f}
            ,   {GameOperationID.USE_SMCARD, 2.0f}
            ,   {GameOperationID.BEGIN_OPT_TAXFREE, 1.5f}
            ,   {GameOperationID.CLOSE_TAX_FREE_CHANCE, 0.5f}
            ,   {GameOperationID.OPEN_START_MINIGAME, 2.5f}
            ,   {GameOperationID.NEXT_START_MINIGAME, 1.0f}
            ,   {GameOperationID.END_MINIGAME, 3.0f}
            ,   {GameOperationID.CLOSE_MINGAME, 0.5f}
            ,   {GameOperationID.ENDGAME_WARNING_DOME_6, 3.0f}
            ,   {GameOperationID.ENDGAME_WARNING_MONOPOLY_3, 3.0f}
            ,   {GameOperationID.ENDGAME_WARNING_RESORT, 3.0f}
        };
    }
}
