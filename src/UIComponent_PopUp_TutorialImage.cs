/*
 * On each enable, shows the tutorial sprite for the current language, using the language's enum
 * value as the index into spriteArray. Values past the end of the array leave the image unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

using Singleton.Data;

public class UIComponent_PopUp_TutorialImage : MonoBehaviour
{
    public Image tutorialImage;
    public Sprite[] spriteArray;

    private void OnEnable()
    {
        if(null != tutorialImage)
        {
            int lang_index = (int)SingletonData<Localization>.Instance.CurrentLang;
            // Negative language values fall back to sprite 0.
            lang_index = (lang_index < 0) ? 0 : lang_index;

            if(0 <= lang_index && lang_index < spriteArray.Length)
            {
                tutorialImage.sprite = spriteArray[lang_index];
            }
        }
    }
}
