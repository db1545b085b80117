/*
 * Passes player arrive and leave events to a StudioRecordWork object built in InitBlock. Once the
 * game has started, the first status check tells that object whether any player is already in the
 * studio.
 */
using UnityEngine;
using common.logic.game;
using common;
using GDE;
using GDS = GDS_ClientDefine;
using DTO = common.dto.game;
using protocol.recv;



/// <summary>
/// 스튜디오
/// </summary>
public class BlockStudio : BlockBase
{
    public BlockStudio() : base() { }

    protected StudioRecordWork AttachBlock;

    protected override void InitBlock(int BlockID)
    {
        base.InitBlock(BlockID);

        AttachBlock = StudioRecordWork.Create(this);
    }

    public void OnPlayerArriveStudio(long Who)
    {
        AttachBlock.OnArrivalPlayerToStuido();
    }

    public void OnPlayerLeaveStudio(long Who)
    {
        // 레코드 종료
        AttachBlock.OnLeavePlayerFromStuido();
    }

    bool IsFirstUpdate = true;
    protected override void CheckAndUpdateStatus()
    {
        // 게임이 시작되지 않았다면 갱신하지 않음.
        if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted)
        {
            return;
        }

        // This runs once, after the game has started, so the initial state reflects the studio
        // player count at that moment.
        if (IsFirstUpdate)
        {
            AttachBlock.SetInitState(AbstractGlobalInstance<GamePlayerManager>.Get().GetStudioPlayerCount() > 0);
            IsFirstUpdate = false;
        }
    }
}
