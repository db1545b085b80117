/*
 * A MapObjectBase subclass that passes GDE_MOT_CenterStage to the base constructor and adds one
 * method with a constant result.
 */
using UnityEngine;

public class MapObject_CenterStage_Default : MapObjectBase {

    public MapObject_CenterStage_Default()
        : base(GDE_MapObjectType.GDE_MOT_CenterStage)
    {

    }

    /// <summary>
    /// Always returns true.
    /// </summary>
    public bool OnStartGame_DefaultCover()
    {
        return true; 
    }
}
