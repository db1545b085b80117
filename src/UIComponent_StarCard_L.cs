/*
 * Displays one large star card by switching between a normal-card and a black-card sub-view under
 * the same root. Awake links a data setter to each child and caches the width and CanvasGroup.
 * Callers then set the card by owned UID or by table ID, and SetupComponent resolves the table row
 * through the lobby status, picks the grade and hands the row's ID to the matching setter. That
 * setter reloads the row from GameDB and fills the texts and sprites. Factory methods build the
 * component from a prefab, either synchronously or as a coroutine, and return it inactive.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using common;

[AddComponentMenu("RenneRa/UIComponent/StarCard_L")]
public class UIComponent_StarCard_L : UILinker
{
    /// <summary>
    /// StarCardID and StarCardUID are used as a pair, and each Set method clears the other one to 0
    /// before the lookup.
    /// </summary>
    protected int StarCardID;
    protected long StarCardUID;

    protected CanvasGroup SelfCanvasGroup = null;
    /// <summary>
    /// The width is read from the RectTransform once in Awake, so later resizes are not reflected.
    /// </summary>
    protected float StarCardWidth;

    /// <summary>
    /// Each setter is linked to its own child object in Awake and cannot be used before then.
    /// </summary>
    private UIDataSetter_NormalCard DS_NormalCard = new UIDataSetter_NormalCard();
    private UIDataSetter_BlackCard DS_BlackCard = new UIDataSetter_BlackCard();

    public int GetStarCardID() { return StarCardID; }
    public float GetStarCardWidth() { return StarCardWidth;  }
    public CanvasGroup GetStarCardCanvasGroup() { return SelfCanvasGroup; }

    //====================================================
    // Unity Event Function
    //====================================================
    void Awake ()
    {
        // Children named NormalCard and BlackCard must both exist, or the .gameObject access on
        // the FindChild result fails.
        DS_NormalCard.LinkToGameObject(transform.FindChild("NormalCard").gameObject);
        DS_BlackCard.LinkToGameObject(transform.FindChild("BlackCard").gameObject);

        var rect = GetComponent<RectTransform>();
        SelfCanvasGroup = GetComponent<CanvasGroup>();
        StarCardWidth = rect.rect.width;
    }
    
    /// <summary>
    /// This is the owned path: it clears the table ID so the lookup goes by UID. The grade argument
    /// is ignored whenever the UID is positive, because the user's grade for that card is used
    /// instead.
    /// </summary>
    public void SetOwnedStarCard(long starcardUID, GDE_StarCardGrade _grade = GDE_StarCardGrade.GDE_SCG_C)
    {
        StarCardID = 0;
        StarCardUID = starcardUID;

        SetupComponent(_grade);
    }

    /// <summary>
    /// This is the unowned path: it clears the UID so the lookup goes by table ID, and the passed
    /// grade (default C) is the one shown.
    /// </summary>
    public void SetNotOwnedStarCard(int starcardID, GDE_StarCardGrade _grade = GDE_StarCardGrade.GDE_SCG_C)
    {
        StarCardUID = 0;
        StarCardID = starcardID;

        SetupComponent(_grade);
    }

    /// <summary>
    /// Returns the table ID, which is 0 after SetOwnedStarCard because that method clears it.
    /// </summary>
    public int  GetStarCardInstID()
    {
        return StarCardID;
    }

    /// <summary>
    /// Re-renders the card from the current ID pair. If no row is found it logs and returns,
    /// leaving whatever was shown before.
    /// </summary>
    private void SetupComponent(GDE_StarCardGrade _card_grade)
    {
        var LobbyInst = AbstractGlobalInstance<LobbyManager>.Get();

        GDS_ClientDefine.GDS_StarCard starcardScript = LobbyInst.LobbyStatus.GetDBStarCard(StarCardUID, StarCardID);

        if (starcardScript == null)
        {
            Debug.LogError("UIComponent_StarCard_S::SetupComponent() GDS_StarCard is null.");
            return;
        }

        // Starcard Grade
        GDE_StarCardGrade starcardGrade = StarCardUID > 0                                                   // UID가 있는 카드는
            ? LobbyInst.LobbyStatus.GetStarCardGrade(StarCardUID)                                           // 유저의 카드 등급에 표시
            : _card_grade;                                                                                  // 외부에서 설정 받으면 그 설정을 따름.

        // Only one sub-view is active at a time. The setter receives the row's ID, not the UID,
        // and looks the row up again itself.
        if (starcardScript.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
        {
            Helper_UI.SetActive(DS_BlackCard.goTarget, true);
            Helper_UI.SetActive(DS_NormalCard.goTarget, false);
            DS_BlackCard.SetData(starcardScript.ID, starcardGrade);
        }
        else
        {
            Helper_UI.SetActive(DS_BlackCard.goTarget, false);
            Helper_UI.SetActive(DS_NormalCard.goTarget, true);
            DS_NormalCard.SetData(starcardScript.ID, starcardGrade);
        }
    }

    /// <summary>
    /// This tool entry point skips LobbyManager: it looks the card up directly in GameDB and shows
    /// the given grade. It leaves StarCardID and StarCardUID unchanged, so the getters still report
    /// the previously set card.
    /// </summary>
    public void SetComponentForTool(int starcardID, GDE_StarCardGrade starcardGrade)
    {
        GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard(starcardID);

        if (starcardScript == null)
        {
            Debug.LogError("UIComponent_StarCard_S::SetupComponent() GDS_StarCard is null.");
            return;
        }

        GDE_StarCardGrade gradeToSet = starcardGrade;

        if (starcardScript.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
        {
            Helper_UI.SetActive(DS_BlackCard.goTarget, true);
            Helper_UI.SetActive(DS_NormalCard.goTarget, false);
            DS_BlackCard.SetData(starcardScript.ID, gradeToSet);
        }
        else
        {
            Helper_UI.SetActive(DS_BlackCard.goTarget, false);
            Helper_UI.SetActive(DS_NormalCard.goTarget, true);
            DS_NormalCard.SetData(starcardScript.ID, gradeToSet);
        }
    }



    /// <summary>
    /// Builds an instance synchronously from the out-game prefab and parents it under the given
    /// transform.
    /// </summary>
    public static UIComponent_StarCard_L CreateComponent(Transform parent)
    {
        GameObject goPrefab = UIUtility.CreateComponent_OutGame("UIComponent_StarCard_L");
        GameObject _gameObject = GameObject.Instantiate(goPrefab);

        // The scale is copied from the prefab and the position is zeroed. SetParent with
        // worldPositionStays false keeps these local values instead of converting them.
        _gameObject.transform.localScale = goPrefab.transform.localScale;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);
        // The instance is returned inactive so the caller can set the card before it appears.
        _gameObject.SetActive(false);

        return _gameObject.GetComponent<UIComponent_StarCard_L>();
    }



    //===================================================
    // Common Functions
    //===================================================
    public static IEnumerator CreateComponent_Async(Transform parent, System.Action<UIComponent_StarCard_L> OnCreate)
    {
        // In this coroutine variant, the loader callback stores the prefab, and the caller
        // receives the component through OnCreate instead of a return value.
        GameObject _prefab = null;
        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_StarCard_L", (_p) => { _prefab = _p;});
        GameObject _gameObject = GameObject.Instantiate(_prefab);
        // Waits one frame after instantiating, before configuring the transform.
        yield return null;

        _gameObject.transform.localScale = _prefab.transform.localScale;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);
        _gameObject.SetActive(false);

        // OnCreate runs only after the object has been parented and deactivated.
        OnCreate(_gameObject.GetComponent<UIComponent_StarCard_L>());
    }


    //===================================================
    // Inner Class
    //===================================================
    private class UIDataSetter_NormalCard : UIDataSetter
    {
        //////////////////////////////////////////////////////////////// Core Function Area
        public void SetData(int starcardID, GDE_StarCardGrade starcardGrade)
        {
            // The normal-card setter reloads the row by ID, and a missing row leaves the sub-view
            // unchanged.
            GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard(starcardID);

            if (starcardScript != null)
            {
                // The frame-effect tag and the large frame sprite both depend on the grade, and
                // the frame path also depends on the card type.
                string frameEffectTag = GetFrameEffectTag(starcardGrade);
                string starcardName = UIUtility.GetStarCard_Name_LK(starcardScript.Name);
                string starscardFramePath = UIUtility.GetStarCard_LargeFrame_SP(starcardScript.CardType, starcardGrade);

                Sprite starcardFrameSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, starscardFramePath);
                Sprite starcardPicSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD, starcardScript.ImgName);

                Helper_Linker.SetText(CompLinker, "Name", starcardName);
                Helper_Linker.SetSprite(CompLinker, "Frame", starcardFrameSprite);
                Helper_Linker.SetSprite(CompLinker, "Picture", starcardPicSprite);
                Helper_Linker.ToggleLinkedObject(CompLinker, "FrameEffect", frameEffectTag);

                // The team logo is optional: an empty Group_Img_Path hides TeamBox. Otherwise the
                // logo is loaded from the frame atlas into Team and TeamBox is shown.
                if (!string.IsNullOrEmpty(starcardScript.Group_Img_Path))
                {
                    Sprite starcardGroup = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, starcardScript.Group_Img_Path);
                    Helper_Linker.SetSprite(CompLinker, "Team", starcardGroup);
                    Helper_Linker.SetActiveLinkedGO(CompLinker, "TeamBox", true);
                }
                else
                {
                    Helper_Linker.SetActiveLinkedGO(CompLinker, "TeamBox", false);
                }
            }
        }

        //////////////////////////////////////////////////////////////// Support Function Area
        private string GetFrameEffectTag(GDE_StarCardGrade starcardGrade)
        {
            // Plus grades share the letter of their base grade, so GDE_SCG_BP yields "B" and
            // GDE_SCG_AP yields "A". S maps to "S", and any value not listed yields an empty tag.
            switch (starcardGrade)
            {
                case GDE_StarCardGrade.GDE_SCG_C:
                case GDE_StarCardGrade.GDE_SCG_CP:
                    return "C";
                case GDE_StarCardGrade.GDE_SCG_B:
                case GDE_StarCardGrade.GDE_SCG_BP:
                    return "B";
                case GDE_StarCardGrade.GDE_SCG_A:
                case GDE_StarCardGrade.GDE_SCG_AP:
                    return "A";
                case GDE_StarCardGrade.GDE_SCG_S:
                    return "S";
                default:
                    return string.Empty;
            }
        }
    }

    private class UIDataSetter_BlackCard : UIDataSetter
    {
        //////////////////////////////////////////////////////////////// Core Function Area
        public void SetData(int starCardID, GDE_StarCardGrade starcardGrade)
        {
            // The black-card setter needs both the card row and its skill row. If either lookup
            // fails it returns before touching any text or sprite.
            GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard(starCardID);

            if (starcardScript == null)
            {
                return;
            }

            GDS_ClientDefine.GDS_StarCardSkill starcardSkillScript = GameDB.instance.FindStarCardSkill_UIMain(starcardScript.SkillID);

            if (starcardSkillScript == null)
            {
                return;
            }

            string starcardName = UIUtility.GetStarCard_Name_LK(starcardScript.Name);
            string starcardTitle = UIUtility.GetStarCard_Title_LK(starcardScript.Title);
            string starCardFramePath = UIUtility.GetStarCard_LargeFrame_SP(starcardScript.CardType, starcardGrade);

            Sprite starcardFrameSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, starCardFramePath);
            Sprite starcardPictureSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD, starcardScript.ImgName);

            Helper_Linker.SetText(CompLinker, "Name", starcardName);
            Helper_Linker.SetText(CompLinker, "Title", starcardTitle);
            Helper_Linker.SetSprite(CompLinker, "Frame", starcardFrameSprite);
            Helper_Linker.SetSprite(CompLinker, "Picture", starcardPictureSprite);

            if (!string.IsNullOrEmpty(starcardScript.Group_Img_Path))
            {
                Sprite starcardGroup = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, starcardScript.Group_Img_Path);
                Helper_Linker.SetSprite(CompLinker, "Team", starcardGroup);
                Helper_Linker.SetActiveLinkedGO(CompLinker, "TeamBox", true);
            }
            else
            {
                Helper_Linker.SetActiveLinkedGO(CompLinker, "TeamBox", false);
            }

            // Starcard Skill
            string skillName = UIUtility.GetStarCard_SkillName_LK(starcardSkillScript.Name);
            // The skill description is looked up by the skill's Name key together with the card
            // grade, so the same skill can read differently per grade.
            string skillDesc = UIUtility.GetStarCard_SkillDesc_LK(starcardSkillScript.Name, starcardGrade);
            string skillTrigger = UIUtility.GetStarCard_SkillTrigger_LK(starcardSkillScript.TriggerType);
            Sprite skillIcon = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, starcardSkillScript.SkillIcon);

            Helper_Linker.SetText(CompLinker, "SkillName", skillName);
            Helper_Linker.SetText(CompLinker, "SkillDesc", skillDesc);
            Helper_Linker.SetText(CompLinker, "SkillTrigger", skillTrigger);
            Helper_Linker.SetSprite(CompLinker, "SkillIcon", skillIcon);

            // For each grade from CP up to S, the object named Star_0 followed by the grade's
            // integer value minus one is shown when that grade is at or below the card's grade, so
            // a higher grade lights more stars. The loop steps the enum by one, so it relies on
            // the values from CP to S being consecutive.
            for (GDE_StarCardGrade iter = GDE_StarCardGrade.GDE_SCG_CP; iter <= GDE_StarCardGrade.GDE_SCG_S; ++iter)
            {
                Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("Star_0{0}", (int)iter - 1), iter <= starcardGrade);
            }
        }
    }
}
