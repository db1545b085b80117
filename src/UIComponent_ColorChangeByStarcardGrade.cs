/*
 * Tints the Image on the same GameObject by a star card's type and grade, choosing among a few
 * fixed hex colours. Awake caches that Image, so ChangeColor works only after Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_ColorChangeByStarcardGrade : MonoBehaviour 
{
    protected Image TargetImg;

    void Awake()
    {
        TargetImg = this.GetComponent<Image>();
    }
    //
    public void ChangeColor( GDE_StarCardType cardType, GDE_StarCardGrade Grade )
    {
        // A grade with no case below keeps this opaque white.
        Color newColor = Color.white;
        // Audition cards take one colour whatever their grade; every tint uses alpha 0.77.
        if (cardType==GDE_StarCardType.GDE_SCT_BlackCard)
        {
            newColor = UIUtility.HexToColor("C3582D", 0.77f);
        }
        else
        {
            switch(Grade)
            {
                // Each plus grade shares its base grade's tint; C and CP, for example, get the
                // same colour.
                case GDE_StarCardGrade.GDE_SCG_C:    
                case GDE_StarCardGrade.GDE_SCG_CP:
                    newColor = UIUtility.HexToColor("321F18", 0.77f);
                    break;
                case GDE_StarCardGrade.GDE_SCG_B:
                case GDE_StarCardGrade.GDE_SCG_BP:
                    newColor = UIUtility.HexToColor("1E803F", 0.77f);
                    break;
                case GDE_StarCardGrade.GDE_SCG_A:
                case GDE_StarCardGrade.GDE_SCG_AP:
                    newColor = UIUtility.HexToColor("C32D2D", 0.77f);
                    break;
                case GDE_StarCardGrade.GDE_SCG_S:
                    newColor = UIUtility.HexToColor("542DC3", 0.77f);
                    break;
            }
        }
        TargetImg.color = newColor;
    }
}
