/*
 * Tints a costume prefab for a team by swapping the main texture on each direct child's renderer.
 * The swapped-in texture has the same name, with its colour tag replaced by the one for the given
 * team. CreateGamePlayerCostume instantiates the named prefab, colours it before parenting, and
 * attaches it at the parent's origin.
 */
using UnityEngine;

public class GamePlayerCostume : MonoBehaviour
{
    public void SetTeamColor( GDE_TeamColor TC )
    {
        // Only direct children are visited; deeper descendants keep their textures.
        for ( int i=0; i<this.transform.childCount; ++i )
        {
            Renderer r = this.transform.GetChild(i).GetComponent<Renderer>();
            ChangeIfTeamColorTexture(r, TC);
        }
    }

    void ChangeIfTeamColorTexture(Renderer r, GDE_TeamColor TC)
    {
        // Renderer.material gives each renderer its own material instance, so this change does not
        // reach other objects using the shared material.
        if (r != null && r.material != null && r.material.mainTexture != null)
        {
            string texname = r.material.mainTexture.name;
            if ( IsTeamColorTextureName(texname) == true )
            {
                r.material.mainTexture = ResourceMgr.Instance.Load<Texture>(ResourceMgr.ResType.CHARACTER_SPRITE, ConvertTeamColorTextrueNameColorTag(texname, TC));
            }
        }
    }
    bool IsTeamColorTextureName(string texname)
    {
        // Unlike the other team-colour classes, "_N" names are not matched here, so uncoloured
        // textures stay as they are.
        return GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.HasEndsWith(texname);
    }
    string ConvertTeamColorTextrueNameColorTag(string texname, GDE_TeamColor TC)
    {
        SArray TagArray = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR;

        string tagName = TagArray.GetEndsWith(texname);

        if (!string.IsNullOrEmpty(tagName))
        {
            // For example, a texture ending in the slot-0 tag, with TC value 2, gets the slot-1
            // tag.
            return texname.Substring(0, texname.Length - tagName.Length ) + TagArray.GetByIndex((int)TC - 1);
        }
        return "CheckError";
    }

    public static GamePlayerCostume CreateGamePlayerCostume( Transform parent, GDE_TeamColor TC, string CostumeName )
    {
        GameObject prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.CHARACTER_PREFAB, CostumeName);

        GameObject clone = GameObject.Instantiate(prefab);

        var Costume = clone.GetComponent<GamePlayerCostume>();
        Costume.SetTeamColor( TC );
        // Local rotation and position are reset before SetParent(parent, false), so the costume
        // sits at the parent's origin with no rotation.
        clone.transform.localRotation = Quaternion.identity;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.SetParent(parent, false);

        return Costume;
    }
}
