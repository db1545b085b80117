/*
 * Moves the award to a new block in two steps. Parsing reads the player, target block, award count
 * and previous block, and plays an announcement voice. The first step fires an award projectile
 * effect from the award block to the target and waits 1.3 seconds. The second step applies the
 * status: it clears award_count on the previous block if that block has a status, writes the new
 * count on the target, and shows an award image-font effect on the target block.
 */
using common.logic.game;
using System.Collections.Generic;

public class ClientGameOpertation_OpenAward : ClientGameOperationBase_FlowStep
{
    protected GamePlayer Who;
    protected int BlockID;
    protected int award_count;
    protected int BeforeBlockID;

    protected BlockBase TargetBlock;

    public ClientGameOpertation_OpenAward()
        : base(GameOperationID.OPEN_AWARD) { }

    protected override void ParseParam(List<long> Params)
    {
        base.ParseParam(Params);

        long WhoID = 0;

        GameOperationParam.ParseParam_OPEN_AWARD(Params, ref WhoID, ref BlockID, ref award_count, ref BeforeBlockID);
        Who = GamePlayerManager.Get().GetPlayer(WhoID);
        TargetBlock = GameMapManager.Get().GetBlock(BlockID);

        // 사회멘트
        SayHodAward(award_count);
    }

    protected override void ResetParamData()
    {
        base.ResetParamData();

        Who = null;
        BlockID = -1;
        award_count = 0;
        BeforeBlockID = -1;

        TargetBlock = null;
    }

    protected override void ApplyStatus()
    {
        BeginApplyStatus();

        // If BeforeBlockID has no block status, such as the reset value -1, nothing is cleared.
        var cBeforeBorfStatus = GameManager.Get().GameStatus.GetBlockStatus(BeforeBlockID);
        if (cBeforeBorfStatus != null)
        {
            cBeforeBorfStatus.award_count = 0;
        }

        var cNextBlockStatus = GameManager.Get().GameStatus.GetBlockStatus(BlockID);

        cNextBlockStatus.award_count = award_count;

        EndApplyStatus();

        // The effect is created after EndApplyStatus, once the new award_count is already in the
        // game status.
        TargetBlock.CreateEffect("Fx_Block_ImageFont_Award", 0f);
    }

    protected override void MakeInternalStep()
    {
        // Both steps share the name FireAwardTrailEffect. The wait step fires the projectile and
        // holds for 1.3 s before the one-shot step applies the status.
        FlowControl.AddStep_WaitTime("FireAwardTrailEffect", DoStep_FireAwardTrailEffect, 1.3f);
        FlowControl.AddStep_OneShot("FireAwardTrailEffect", DoStep_ApplyStatus);
    }

    private void DoStep_FireAwardTrailEffect()
    {
        var MapManager = GameMapManager.Get();

        UnityEngine.Vector3 SrcPos = MapManager.GetBlock_Award().GetAttachPos(BlockBase.AttachPos.FX).position;

        GameSpecialEffectManager.Get().CreateEffect(
            SrcPos,
            "Fx_Special_AwardMissile",
            GameSpecialEffect_AwardProjectile.MakeParam(MapManager.GetBlock_Award().BlockID, BlockID),
            0
            );
    }

    private void DoStep_ApplyStatus()
    {
        ApplyStatus();
    }

    private void SayHodAward(int AwardCount)
    {
        // A count of 2 or more plays the second-ceremony voice, and 0 or 1 plays the standard
        // ceremony voice.
        if (AwardCount >= 2)
        {
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_AWARD_SECOND_AWARDS_CEREMONY_IS_HELD);
        }
        else
        {
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_AWARD_THE_AWARDS_CEREMONY_IS_HELD);
        }
    }
}
