/*
 * Base for placed map objects. It keeps the object's type and, on Awake, registers the renderers
 * gathered by depth-control setup with a color-dimming controller. SetColorDown and
 * ReleaseColorDown then act on those registered renderers.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapObjectBase : DepthController {

    public MapObjectBase(GDE_MapObjectType MOT)
    {
        MapObjectType = MOT;
    }
    public GDE_MapObjectType MapObjectType { get; protected set; }

    ColorDownController ColorController = new ColorDownController();

    void Awake() {
        InitMapObject();
    }

    public void SetColorDown()
    {
        ColorController.SetColorDown();
    }
    public void ReleaseColorDown()
    {
        ColorController.ReleaseColorDown();
    }

    // 게임 시작시 콜.
    public virtual void OnStartGame() { }
    // 게임 재 시작시
    public virtual void OnReStartGame() { }

    /// <summary>
    /// SetupAllDepthControlRenderers must run first because DepthControlRenderers is read right
    /// after. An override that skips this base call leaves the color controller with no renderers.
    /// </summary>
    protected virtual void InitMapObject()
    {
        SetupAllDepthControlRenderers();

        List<Renderer> _tmp = new List<Renderer>();
        for (int i = 0; i < DepthControlRenderers.Count; ++i)
        {
            _tmp.Add(DepthControlRenderers[i].renderer);
        }
        ColorController.RegistAllTargetRenderers(_tmp);
    }

}
