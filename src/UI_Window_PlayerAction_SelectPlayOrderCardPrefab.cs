/*
 * Three player-count variants of the order-card window; they differ only in the WindowID each
 * passes to the base constructor.
 */
using UnityEngine;
using RenneRa.Window;
using common.logic.game;

/// <summary>
/// The two-player variant uses BEGIN_INGAME_PLAYERACTION instead of an id specific to the player
/// count.
/// </summary>
public class UI_Window_PlayerAction_SelectPlayOrderCard_2P : UI_Window_PlayerAction_SelectPlayOrderCard
{
    // Create Me.
    public UI_Window_PlayerAction_SelectPlayOrderCard_2P()
        : base(WindowID.BEGIN_INGAME_PLAYERACTION)
    {
    }
}


public class UI_Window_PlayerAction_SelectPlayOrderCard_3P : UI_Window_PlayerAction_SelectPlayOrderCard
{
    // Create Me.
    public UI_Window_PlayerAction_SelectPlayOrderCard_3P()
        : base(WindowID.PLAYERACTION_SELECT_ORDERCARD_3P)
    {
    }
}

public class UI_Window_PlayerAction_SelectPlayOrderCard_4P : UI_Window_PlayerAction_SelectPlayOrderCard
{
    // Create Me.
    public UI_Window_PlayerAction_SelectPlayOrderCard_4P()
        : base(WindowID.PLAYERACTION_SELECT_ORDERCARD_4P)
    {
    }
}
