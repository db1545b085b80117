using UnityEngine;
using common.logic.game;
using common;
using GDE;
using GDS = GDS_ClientDefine;
using DTO = common.dto.game;
using protocol.recv;
using protocol;



/// <summary>
/// 스페셜 몬스터 카드 블럭
/// </summary>
public class BlockSMCard : BlockBase
{
}
