/*
 * Dims a registered set of renderers to one fixed color and later restores them. Sprite renderers
 * have their color saved and replaced. Other renderers get a copy of their material with the color
 * property set, while the original material is saved. Call RegistAllTargetRenderers before
 * SetColorDown, and keep the list unchanged until ReleaseColorDown, which reads the backups for
 * those same renderers.
 */
using System.Collections.Generic;
using UnityEngine;


public class ColorDownController
{
    protected bool bColorDown = false;

    protected List<Renderer> AllTargetRenderers = new List<Renderer>();

    protected Dictionary<Renderer, Material> _RendererBackupMaterials = new Dictionary<Renderer, Material>();
    protected Dictionary<SpriteRenderer, Color> _SpriteRendererBackupColors = new Dictionary<SpriteRenderer, Color>();

    public void RegistAllTargetRenderers(List<Renderer> AllRenderers)
    {
        AllTargetRenderers.Clear();
        AllTargetRenderers.AddRange(AllRenderers);
    }

    public void SetColorDown()
    {
        bColorDown = true;

        for (int i = 0; i < AllTargetRenderers.Count; i++)
        {
            SpriteRenderer spr = AllTargetRenderers[i] as SpriteRenderer;
            if (spr != null)
            {
                // A sprite already in the backup map is skipped, so a second SetColorDown keeps
                // the original color instead of saving the dimmed one.
                if (!_SpriteRendererBackupColors.ContainsKey(spr))
                {
                    _SpriteRendererBackupColors.Add(spr, spr.color);
                    spr.color = UIUtility.HexToColor("545454", 1.0f);
                }
            }
            else
            {
                Renderer renderer = AllTargetRenderers[i];

                Material material = renderer.material;
                Material dec_material = new Material(material);

                // Only the first material seen for each renderer is saved, so a repeated
                // SetColorDown still restores the material from before the first call.
                if (!_RendererBackupMaterials.ContainsKey(renderer))
                {
                    _RendererBackupMaterials.Add(renderer, material);
                }

                // Tries _Color, then _TintColor, and otherwise falls back to Material.color.
                if (dec_material.HasProperty("_Color"))
                {
                    dec_material.SetColor("_Color", UIUtility.HexToColor("545454", 1.0f));
                }
                else if (dec_material.HasProperty("_TintColor"))
                {
                    dec_material.SetColor("_TintColor", UIUtility.HexToColor("545454", 1.0f));
                }
                else
                {
                    dec_material.color = UIUtility.HexToColor("545454", 1.0f);
                }
                renderer.material = dec_material;
            }
        }
    }

    public void ReleaseColorDown()
    {
        if (bColorDown)
        {
            bColorDown = false;

            for (int i = 0; i < AllTargetRenderers.Count; i++)
            {
                SpriteRenderer spr = AllTargetRenderers[i] as SpriteRenderer;
                if (spr != null)
                {
                    spr.color = _SpriteRendererBackupColors[spr];
                }
                else
                {
                    if (_RendererBackupMaterials.ContainsKey(AllTargetRenderers[i]))
                    {
                        AllTargetRenderers[i].material = _RendererBackupMaterials[AllTargetRenderers[i]];
                    }
                }
            }
            // Clearing the backups lets the next SetColorDown save fresh originals.
            _SpriteRendererBackupColors.Clear();
            _RendererBackupMaterials.Clear();
        }
    }

    public bool IsColorDown()
    {
        return bColorDown;
    }
}
