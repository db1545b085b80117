/*
 * A block that adds no members and behaves exactly as BlockBase does.
 */
using UnityEngine;

public class BlockAward : BlockBase
{
}
