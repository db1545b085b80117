/*
 * Captures every child renderer, including inactive ones, with the sortingOrder it has at setup
 * time, then re-sorts them all around a base depth. Call SetupAllDepthControlRenderers before
 * ControlAllRendererDepth. Renderers added later are left out until setup runs again.
 */
using UnityEngine;
using System.Collections.Generic;

public class DepthController : MonoBehaviour
{
    protected List<DepthControlRenderer> DepthControlRenderers = new List<DepthControlRenderer>();

    public void SetupAllDepthControlRenderers()
    {
        DepthControlRenderers.Clear();

        Renderer[] allrenders = GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < allrenders.Length; i++)
        {
            DepthControlRenderers.Add(new DepthControlRenderer(allrenders[i], allrenders[i].sortingOrder));
        }
    }

    public void ControlAllRendererDepth(int BaseDepth, string SortingLayerName = "")
    {
        for (int i = 0; i < DepthControlRenderers.Count; i++)
        {
            // The captured order acts as an offset: a captured 3 with base 100 gives 103, so
            // relative layering is kept. An empty layer name leaves each renderer's sorting layer
            // as it is.
            DepthControlRenderers[i].renderer.sortingOrder = BaseDepth + DepthControlRenderers[i].adjustvalue;
            if (SortingLayerName != string.Empty)
            {
                DepthControlRenderers[i].renderer.sortingLayerName = SortingLayerName;
            }
        }
    }

    void OnApplicationQuit()
    {
        DepthControlRenderers = null;
    }

    protected class DepthControlRenderer
    {
        public DepthControlRenderer(Renderer renderer, int adjustvalue)
        {
            this.renderer = renderer;
            this.adjustvalue = adjustvalue;
        }
        public Renderer renderer;
        public int adjustvalue;
    }

}
