/*
 * Map object of the decoration type, with no behavior of its own.
 */
using UnityEngine;

using common.dto.game;
using common.logic.game;

public class MapObject_Deco : MapObjectBase
{
    public MapObject_Deco()
        : base(GDE_MapObjectType.GDE_MOT_Deco)
    {
    }
}
