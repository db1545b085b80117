/// <summary>
/// Break tab of the craft window: stacks of the chosen star card are turned into star dust.
/// </summary>
public class RelatedWorldTour_Craft_Break : RelatedWorldTour_Craft_CardBase
{
    #region Constructor

    #endregion // Constructor

    #region Methods

    protected override void Make()
    {
        LobbyStatus.TryCraft_MakeStarDust(selectCard.STARCARD_UID, count);
    }
    #endregion // Methods
}
