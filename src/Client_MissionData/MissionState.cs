/*
 * Mission states; Complete is zero, so a default-initialized value reads as Complete, not None.
 */
namespace Client_MissionData
{
	public enum MissionState
	{
		Complete = 0,
		Progressing = 1,
		None = 2,
		Reward = 3,
	}
}
