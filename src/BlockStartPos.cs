using UnityEngine;
using common.logic.game;
using common;
using GDE;
using GDS = GDS_ClientDefine;
using DTO = common.dto.game;
using protocol.recv;



/// <summary>
/// 출발 지점.
/// </summary>
public class BlockStartPos : BlockBase
{
}
