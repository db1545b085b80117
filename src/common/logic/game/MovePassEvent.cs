/*
 * Carries one event tied to a block: a block ID, a MovePassEventType and an optional list of long
 * parameters that stays null when none is given.
 */
using System.Collections.Generic;

using common.logic.game;


namespace common.logic.game
{
    public class MovePassEvent
    {
        public int BlockID = 0;
        public MovePassEventType EvtType = MovePassEventType.NONE;
        public List<long> ExtraParams = null;

        /// <summary>
        /// The list is stored by reference, so later changes by the caller show through
        /// ExtraParams.
        /// </summary>
        public MovePassEvent(int blockID, MovePassEventType eventType, List<long> extraParams = null)
        {
            BlockID = blockID;
            EvtType = eventType;
            ExtraParams = extraParams;
        }
    }
}
