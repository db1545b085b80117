/*
 * Holds shared static counters and a flag for normal challenge mode.
 */
using UnityEngine;

public class ChallengeMode
{
	public static int _normalChallengeEntryCount = 2;
	public static int _normalChallengeWinCount = 5;
	public static int _normalChallengeLoseCount = 1;
	public static bool _isNormalChallenging = false;
}
