/*
 * Swaps each child SpriteRenderer's sprite for the same-named sprite of another team colour. The
 * sprite name's team tag, or "_N", is replaced. SetColorDown keeps the empty base behaviour.
 */
using UnityEngine;

public class GamePlayerChangeTeamColor_Sprite : GamePlayerChangeTeamColor
{
    public override void SetTeamColor( GDE_TeamColor TC )
    {
        // Without the true argument, only active child renderers are changed.
        SpriteRenderer[] rs = this.GetComponentsInChildren<SpriteRenderer>();

        for ( int i=0; i<rs.Length; ++i )
        {
            ChangeIfTeamColorTexture(rs[i], TC);
        }
    }
    
    void ChangeIfTeamColorTexture(SpriteRenderer sp, GDE_TeamColor TC)
    {
        if (sp != null && sp.sprite != null)
        {
            string texname = sp.sprite.name;
            if ( IsTeamColorTextureName(texname) == true )
            {
                // The loaded name replaces the sprite, so a later call matches on the new name's
                // tag.
                sp.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.CHARACTER_SPRITE, ConvertTeamColorTextrueNameColorTag(texname, TC));
            }
        }
    }
    bool IsTeamColorTextureName(string texname)
    {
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
                // Removes the matched tag suffix and appends the tag at slot (int)TC - 1 of the
                // same array.
                return texname.Substring(0, texname.Length - tagName.Length) + TagArray.GetByIndex((int)TC - 1);
            }
        }
        else
        {
            SArray TagArray = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR;

            string tagName = TagArray.GetEndsWith(texname);

            if (!string.IsNullOrEmpty(tagName))
            {
                // GDE_TC_None turns a tagged name into its "_N" form.
                return texname.Substring(0, texname.Length - tagName.Length) + "_N";
            }
        }
        // Fallback name when no tag suffix matches.
        return "CheckError";
    }
}
