/*
 * Fills the five layers of a gacha box with sprites from the store UI atlas. Each layer has a
 * fixed base sprite name, and the gacha type's integer value is appended as a number padded to at
 * least two digits to pick the variant.
 */
using common.util;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_PopUp_GachaBox : MonoBehaviour
{
    /// <summary>
    /// Each value pairs one Image field with one base sprite name in GetGachaBoxImageName.
    /// </summary>
    private enum GachaBoxImageType
    {
        CoverBack = 0,
        Cover,
        CoverOpen,
        BoxBack,
        BoxFront
    }

    #region Serialize Field

    public Image coverBackImage;
    public Image coverImage;
    public Image coverOpenImage;

    public Image boxBackImage;
    public Image boxFrontImage;

    #endregion // Serialize Field


    #region Function

    /// <summary>
    /// Image fields left unassigned are skipped by SetImage, so a prefab can omit layers.
    /// </summary>
    public void Init(GDE_ShopGachaType _gacha_type)
    {
        SetImage(coverBackImage, GetGachaBoxImageName(_gacha_type, GachaBoxImageType.CoverBack));
        SetImage(coverImage, GetGachaBoxImageName(_gacha_type, GachaBoxImageType.Cover));
        SetImage(coverOpenImage, GetGachaBoxImageName(_gacha_type, GachaBoxImageType.CoverOpen));
        SetImage(boxBackImage, GetGachaBoxImageName(_gacha_type, GachaBoxImageType.BoxBack));
        SetImage(boxFrontImage, GetGachaBoxImageName(_gacha_type, GachaBoxImageType.BoxFront));
    }

    /// <summary>
    /// Loads the named sprite from the store atlas into the given Image; a null Image is ignored.
    /// </summary>
    private void SetImage(Image _image, string _sprite_name)
    {
        if (null != _image)
        {
            _image.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_STORE, _sprite_name);
        }
    }

    /// <summary>
    /// Example: CoverBack with a type value of 3 gives "Out_Store_Img_GachaBoxCoverOpBack03", and a
    /// value of 12 gives a suffix of "12". An unmatched part returns an empty string with no
    /// suffix.
    /// </summary>
    private string GetGachaBoxImageName(GDE_ShopGachaType _gacha_type, GachaBoxImageType _box_image_type)
    {
        string imageName = string.Empty;

        switch (_box_image_type)
        {
            case GachaBoxImageType.CoverBack:
                imageName = "Out_Store_Img_GachaBoxCoverOpBack";
                break;
            case GachaBoxImageType.Cover:
                imageName = "Out_Store_Img_GachaBoxCover";
                break;
            case GachaBoxImageType.CoverOpen:
                imageName = "Out_Store_Img_GachaBoxCoverOpFront";
                break;
            case GachaBoxImageType.BoxBack:
                imageName = "Out_Store_Img_GachaBoxBack";
                break;
            case GachaBoxImageType.BoxFront:
                imageName = "Out_Store_Img_GachaBoxFront";
                break;
            default:
                break;
        }

        if (!string.IsNullOrEmpty(imageName))
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            int resTag = GetBoxImageTag(_gacha_type);
            // Values below 10 get a leading "0" so suffixes keep two digits.
            if (resTag >= 10)
            {
                builder.AppendFormat("{0}{1}", imageName, resTag);
            }
            else
            {
                builder.AppendFormat("{0}{1}", imageName, "0" + resTag);
            }
            imageName = builder.ToString();
        }

        return imageName;
    }

    /// <summary>
    /// Returns the enum's integer value unchanged, because the switch holds only a default case.
    /// </summary>
    private int GetBoxImageTag(GDE_ShopGachaType type)
    {
        int boxValue = (int)type;

        switch (type)
        {
            default:
                break;
        }
        return boxValue;
    }

    #endregion // Function
}
