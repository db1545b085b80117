/*
 * Builds its building object in InitBlock and asks the MoneyCalculator for its build price,
 * admission price and admission multiplier. On each status check it runs the side and festival
 * updaters, creating them on first use.
 */
using UnityEngine;
using common.logic.game;
using common;
using GDE;
using GDS = GDS_ClientDefine;
using DTO = common.dto.game;
using protocol.recv;



/// <summary>
/// 휴양지 - 편한 리조트
/// </summary>
public class BlockVacationSpot : BlockBase
{
    ResortBuildingNew Building;
    StatusUpdater_BlockSide SU_BlockSide;
    StatusUpdater_FestivalEffect SU_FestivalEffect;

    protected override void InitBlock(int BlockID)
    {
        base.InitBlock(BlockID);
        Building = ResortBuildingNew.Create(this);
    }

    public long CalMoney_BaseRentVacationSpot()
    {
        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_VC_BuildPrice(BlockID);
    }
    public override long CalMoney_Admission(long Geust)
    {
        AdmissionZeroReason reason = AdmissionZeroReason.None;
        AdmissionZeroExtraInfo extra = null;

        // The owner is priced as guest ID 0. The reason values filled by ref are discarded.
        if (OwnerID == Geust)
        {
            Geust = 0;
        }

        return AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_VC_AdmissionPrice(BlockID, Geust, ref reason, ref extra);
    }


    public override void RecalculateAdmissionMultiply()
    {
        // With no status or no owner, the multiplier mark shows 0.
        if (GetStatus() == null || !HasOwner())
        {
            MultiplyMark.SetMultiplyNum(0);
            return;
        }

        float multiplynum = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_VC_AdmissionMultiplyNum(BlockID);
        MultiplyMark.SetMultiplyNum(multiplynum);
    }

    protected override void CheckAndUpdateStatus()
    {
        if (SU_BlockSide == null)
        { SU_BlockSide = new StatusUpdater_BlockSide(this); }
        if(SU_FestivalEffect == null)
        { SU_FestivalEffect = new StatusUpdater_FestivalEffect(this); }

        SU_BlockSide.Update();
        SU_FestivalEffect.Update();
    }
}
