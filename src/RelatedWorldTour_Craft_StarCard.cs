/// <summary>
/// Star card tab of the craft window: stacks of the chosen star card are made from star dust and
/// gold; the cost of one stack is set on the tab.
/// </summary>
public class RelatedWorldTour_Craft_StarCard : RelatedWorldTour_Craft_CardBase
{
    public int starDustCost;
    public long goldCost;

    #region Constructor

    #endregion // Constructor

    #region Methods

    protected override void Make()
    {
        LobbyStatus.TryCraft_MakeStarCard(selectCard.STARCARD_ID, count, goldCost * count, starDustCost * count);
    }
    #endregion // Methods
}
