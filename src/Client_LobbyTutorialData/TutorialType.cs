/*
 * Lists the five lobby tutorial kinds, numbered from zero in order.
 */
namespace Client_LobbyTutorialData
{
	public enum TutorialType
	{
		WorldTour = 0,
		CardDeck = 1,
		Character = 2,
		Store = 3,
		Craft = 4,
	}
}
