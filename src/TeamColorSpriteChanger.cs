/*
 * Swaps the team color tag in sprite names across child SpriteRenderers, loading the recolored
 * sprite from the character sprite resources. SetTeamColor visits each renderer, and only sprites
 * whose names end with one of the known team color tags are replaced.
 */
using UnityEngine;

using common.dto.game;
using common.logic.game;

public class TeamColorSpriteChanger : MonoBehaviour
{
    public TeamColorSpriteChanger()
    {
    }

    public void SetTeamColor(GDE_TeamColor TC)
    {
        // GetComponentsInChildren includes this object's own renderer and, with no argument, skips
        // inactive objects, so hidden children keep their old color.
        SpriteRenderer[] _renderers = GetComponentsInChildren<SpriteRenderer>();
        for (int idx = 0; idx < _renderers.Length; idx++)
        {
            ChangeIfTeamColorTexture(_renderers[idx], TC);
        }
    }

    private void ChangeIfTeamColorTexture(SpriteRenderer sp, GDE_TeamColor TC)
    {
        if (null != sp && null != sp.sprite)
        {
            string texname = sp.sprite.name;
            if (IsTeamColorTextureName(texname))
            {
                sp.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.CHARACTER_SPRITE, ConvertTeamColorTextrueNameColorTag(texname, TC));
            }
        }
    }

    private bool IsTeamColorTextureName(string texname)
    {
        return GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.HasEndsWith(texname);
    }

    private string ConvertTeamColorTextrueNameColorTag(string texname, GDE_TeamColor TC)
    {
        SArray tag_team = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR;
        
        string tag = tag_team.GetEndsWith(texname);
        if (false == string.IsNullOrEmpty(tag))
        {
            // Cuts the matched tag off the end of the name and appends the tag for TC, whose
            // values start at 1, so the replacement comes from index TC-1.
            return texname.Substring(0, texname.Length - tag.Length) + tag_team.GetByIndex((int)TC - 1);
        }
        
        return "CheckError";
    }
}
