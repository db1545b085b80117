/*
 * A board block with no behaviour of its own beyond BlockBase.
 */
using UnityEngine;

public class BlockMiniGame : BlockBase
{
}
