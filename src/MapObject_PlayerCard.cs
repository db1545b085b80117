using UnityEngine;

/// <summary>
/// A player's card holder at one board corner; the SM card a player draws flies to its SM card
/// slot.
/// </summary>
public class MapObject_PlayerCard : MapObjectBase
{
    public GameDefine.BoardPosition BoardPos;

    public MapObject_PlayerCard()
        : base(GDE_MapObjectType.GDE_MOT_PlayerCard)
    {
    }

    /// <summary>
    /// World position of the SM card slot; the holder itself when the prefab has none.
    /// </summary>
    public Vector3 GetSMCardPosition()
    {
        MapObject_SMCard slot = GetComponentInChildren<MapObject_SMCard>();
        return (slot != null ? slot.transform : transform).position;
    }
}
