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
        Color newColor = Color.white;
        // Audition cards take one colour whatever their grade; every tint uses alpha 0.77.
        if (cardType==GDE_StarCardType.TAG_2_AUDITION)
        {
            newColor = UIUtility.HexToColor("C3582D", 0.77f);
        }
        else
        {
            switch(Grade)
            {
                case GDE_StarCardGrade.TAG_1_BRONZE:    
                case GDE_StarCardGrade.TAG_2_SILVER:
                    newColor = UIUtility.HexToColor("321F18", 0.77f);
                    break;
                case GDE_StarCardGrade.TAG_3_GOLD:
                case GDE_StarCardGrade.TAG_4_PLATINUM:
                    newColor = UIUtility.HexToColor("1E803F", 0.77f);
                    break;
                case GDE_StarCardGrade.TAG_5_DIAMOND:
                case GDE_StarCardGrade.TAG_6_RUBY:
                    newColor = UIUtility.HexToColor("C32D2D", 0.77f);
                    break;
                case GDE_StarCardGrade.TAG_7_GOD:
                    newColor = UIUtility.HexToColor("542DC3", 0.77f);
                    break;
            }
        }
        TargetImg.color = newColor;
    }
}
