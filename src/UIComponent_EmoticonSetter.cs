/*
 * Puts a language-specific emoticon sprite on the "@Emoticon" child image. SetEmoticon looks up
 * the emoticon's icon path in the game DB and appends a suffix for the current language. It then
 * loads that sprite from the atlas chosen for the same language. Awake has to run first so that
 * the Image reference is cached.
 */
using UnityEngine;
using UnityEngine.UI;
using common.util;

public class UIComponent_EmoticonSetter : MonoBehaviour 
{
    protected Image Emoticon;

    protected virtual void Awake()
    {
        // Caches the Image on the child named "@Emoticon"; SetEmoticon writes to this reference.
        this.Emoticon = transform.FindChild("@Emoticon").GetComponent<Image>();
    }

    public void SetEmoticon( int emoticonID )
    {
        string spriteName = GetEmotionName_Lang(emoticonID);
        ResourceMgr.ResType atlasName = GetEmotionPath_Lang();
        this.Emoticon.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(atlasName, spriteName);
    }

    ResourceMgr.ResType GetEmotionPath_Lang()
    {
        // Korean and English share the base atlas, and any other unlisted language falls back to
        // it as well.
        switch (Singleton.Data.SingletonData<Localization>.Instance.CurrentLang)
        {
            case Language.KOREAN:
            case Language.ENGLISH:
                return ResourceMgr.ResType.UI_ATLAS_EMOTICON;
            case Language.JAPANESE:
                return ResourceMgr.ResType.UI_ATLAS_EMOTICON_JP;
            case Language.CHINESES_TRADEITIONAL:
                return ResourceMgr.ResType.UI_ATLAS_EMOTICON_CNT;
            default:
                return ResourceMgr.ResType.UI_ATLAS_EMOTICON;
        }
    }
    
    string GetEmotionName_Lang( int emoticonID )
    {
        GDS_ClientDefine.GDS_Emoticon emoticonData = singleton<common.GameDB>.instance.FindEmoticon(emoticonID);
        if (emoticonData != null)
        {
            string resultPath = emoticonData.IconPath;
            // Korean keeps the bare path, and each language other than Japanese and Traditional
            // Chinese gets "_EN". So an IconPath of "Smile" becomes "Smile_EN" in English, even
            // though English still uses the base atlas.
            switch (Singleton.Data.SingletonData<Localization>.Instance.CurrentLang)
            {
                case Language.KOREAN:
                    break;
                case Language.JAPANESE:
                    resultPath += "_JP";
                    break;
                case Language.CHINESES_TRADEITIONAL:
                    resultPath += "_CH";
                    break;
                default:
                    resultPath += "_EN";
                    break;
            }
            return resultPath;
        }
        // An ID not found in the DB yields string.Empty as the sprite name.
        return string.Empty;
    }
}
