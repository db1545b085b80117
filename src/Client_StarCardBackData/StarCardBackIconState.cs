/*
 * Three display states for a star card back icon, with Nomal at zero.
 */
namespace Client_StarCardBackData
{
	public enum StarCardBackIconState
	{
		Nomal = 0,
		Select = 1,
		Lock = 2,
	}
}
