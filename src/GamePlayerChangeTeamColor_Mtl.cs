/*
 * Recolours a model through one shared copy of Mtl. On the first SetTeamColor call, the copy is
 * made, its original _Color is saved, and the copy is put on every child renderer. Its main
 * texture is then swapped for the variant of the chosen team. SetColorDown then darkens or
 * restores that one material, which changes every renderer at once.
 */
using UnityEngine;


public class GamePlayerChangeTeamColor_Mtl : GamePlayerChangeTeamColor
{
    public Material Mtl;
    protected Material _TeamColorMtl;
    protected Color _OriginalColor;

    private const string COLOR_SHADER_PROPERTY_NAME = "_Color";

    private void IntiTeamColorChange()
    {
        // Copying keeps the asset Mtl unchanged. Every child renderer, including inactive ones,
        // shares this single copy.
        _TeamColorMtl = new Material(Mtl);
        _OriginalColor = _TeamColorMtl.GetColor(COLOR_SHADER_PROPERTY_NAME);

        Renderer[] rs = this.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < rs.Length; ++i)
        {
            rs[i].sharedMaterial = _TeamColorMtl;
        }
    }

    public override void SetTeamColor(GDE_TeamColor TC)
    {
        if (_TeamColorMtl == null)
        {
            IntiTeamColorChange();
        }
        
        ChangeIfTeamColorTexture(_TeamColorMtl, TC);
    }

    /// <summary>
    /// _TeamColorMtl is only created in SetTeamColor, so that call must come first.
    /// </summary>
    public override void SetColorDown(bool bColorDown)
    {
        if (!bColorDown)
        {
            _TeamColorMtl.SetColor(COLOR_SHADER_PROPERTY_NAME, _OriginalColor);
        }
        else
        {
            // Halves the red, green and blue parts but keeps alpha. For example, (1, 0.8, 0.4, 1)
            // becomes (0.5, 0.4, 0.2, 1).
            _TeamColorMtl.SetColor(COLOR_SHADER_PROPERTY_NAME, new Color(_OriginalColor.r * 0.5f, _OriginalColor.g * 0.5f, _OriginalColor.b * 0.5f, _OriginalColor.a));
        }
    }

    void ChangeIfTeamColorTexture(Material mtl, GDE_TeamColor TC)
    {
        if (mtl != null && mtl.mainTexture != null)
        {
            string texname = mtl.mainTexture.name;
            if (IsTeamColorTextureName(texname) == true)
            {
                mtl.mainTexture = ResourceMgr.Instance.Load<Texture>(ResourceMgr.ResType.CHARACTER_SPRITE, ConvertTeamColorTextrueNameColorTag(texname, TC));
            }
        }
    }
    bool IsTeamColorTextureName(string texname)
    {
        // Names ending in a team tag, or in "_N" for no team, can be swapped.
        return GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.HasEndsWith(texname) || texname.EndsWith("_N");
    }
    string ConvertTeamColorTextrueNameColorTag(string texname, GDE_TeamColor TC)
    {
        if (TC != GDE_TeamColor.GDE_TC_None)
        {
            SArray TagArray = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR;

            string tagName = TagArray.GetEndsWith(texname);

            if (!string.IsNullOrEmpty(tagName))
            {
                // Cuts the matched tag off the end and appends the tag for TC at slot (int)TC - 1.
                // For example, a value of 1 picks slot 0.
                return texname.Substring(0, texname.Length - tagName.Length) + TagArray.GetByIndex((int)TC - 1);
            }
        }
        else
        {
            SArray TagArray = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR;

            string tagName = TagArray.GetEndsWith(texname);

            if (!string.IsNullOrEmpty(tagName))
            {
                // With no team, the tag is replaced by the "_N" suffix.
                return texname.Substring(0, texname.Length - tagName.Length) + "_N";
            }
        }
        // Returned when the name ends in no known tag.
        return "CheckError";
    }
}
