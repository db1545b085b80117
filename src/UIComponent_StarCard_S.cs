/*
 * Displays one small deck-sized star card using the same normal/black sub-view switch. The card
 * can come from the lobby status, directly from GameDB, or from another player's STARCARD record.
 * Each public Set method resolves a table row and a grade and passes them to SetupComponent, which
 * activates one sub-view and calls its setter. A gacha flag swaps the normal card's graded frame
 * for a neutral one and hides its frame effect. An optional button hands the last STARCARD record
 * given through SetOtherOwnedDeck to a click callback.
 */
using common;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;



public class UIComponent_StarCard_S : MonoBehaviour
{
    protected int StarCardID;
    protected long StarCardUID;

    /// <summary>
    /// This is the payload for the click callback. Only SetOtherOwnedDeck writes it, so cards set
    /// by the other methods pass null or whatever record was stored earlier.
    /// </summary>
    private common.dto.web.STARCARD _otherCardData = null;
    private System.Action<common.dto.web.STARCARD> _eventClickStarCard = null;

    /// <summary>
    /// Linked in Awake to the NormalCard and BlackCard children, which must both exist.
    /// </summary>
    private UIDataSetter_NormalCard DS_NormalCard = new UIDataSetter_NormalCard();
    private UIDataSetter_BlackCard DS_BlackCard = new UIDataSetter_BlackCard();

    //====================================================
    // Unity Event Function
    //====================================================
    void Awake ()
    {
        DS_NormalCard.LinkToGameObject(transform.FindChild("NormalCard").gameObject);
        DS_BlackCard.LinkToGameObject(transform.FindChild("BlackCard").gameObject);
    }

    /// <summary>
    /// For an owned card, the lookup goes by UID with the table ID cleared, and the grade is taken
    /// from the user's data for that UID.
    /// </summary>
    public void SetOwnedDeck(long starcardUID)
    {
        StarCardID = 0;
        StarCardUID = starcardUID;

        var LobbyInst = AbstractGlobalInstance<LobbyManager>.Get();
        GDS_ClientDefine.GDS_StarCard starcardScript = LobbyInst.LobbyStatus.GetDBStarCard(StarCardUID, StarCardID);
        var starcardGrade = LobbyInst.LobbyStatus.GetStarCardGrade(StarCardUID);              // 유저의 카드 등급에 표시

        if (starcardScript != null)
        {
            SetupComponent(starcardScript, starcardGrade, isForGacha: false);
        }
    }

    /// <summary>
    /// The lookup goes by table ID with the UID cleared, and the grade is still requested from the
    /// lobby status for the current UID.
    /// </summary>
    public void SetNotOwnedDeck(int starcardID)
    {
        StarCardUID = 0;
        StarCardID = starcardID;

        var LobbyInst = AbstractGlobalInstance<LobbyManager>.Get();
        GDS_ClientDefine.GDS_StarCard starcardScript = LobbyInst.LobbyStatus.GetDBStarCard(StarCardUID, StarCardID);
        var starcardGrade = LobbyInst.LobbyStatus.GetStarCardGrade(StarCardUID);              // 유저의 카드 등급에 표시

        if (starcardScript != null)
        {
            SetupComponent(starcardScript, starcardGrade, isForGacha: false);
        }
    }

    /// <summary>
    /// Uses the same lookup as SetNotOwnedDeck but flags the setup as gacha, so a normal card shows
    /// the neutral frame without a grade effect. Black cards ignore the flag.
    /// </summary>
    public void SetNotOwnedDeck_ForGacha(int starcardID)
    {
        StarCardUID = 0;
        StarCardID = starcardID;

        var LobbyInst = AbstractGlobalInstance<LobbyManager>.Get();
        GDS_ClientDefine.GDS_StarCard starcardScript = LobbyInst.LobbyStatus.GetDBStarCard(StarCardUID, StarCardID);
        var starcardGrade = LobbyInst.LobbyStatus.GetStarCardGrade(StarCardUID);              // 유저의 카드 등급에 표시

        if (starcardScript != null)
        {
            SetupComponent(starcardScript, starcardGrade, isForGacha: true);
        }
    }

    /// <summary>
    /// This tool path bypasses LobbyManager and shows the grade the caller passes.
    /// </summary>
    public void SetNotOwnedDeck_ForPictureTool(int starcardID, GDE_StarCardGrade starcardGrade)
    {
        StarCardUID = 0;
        StarCardID = starcardID;

        GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard(StarCardID);

        if (starcardScript != null)
        {
            SetupComponent(starcardScript, starcardGrade, isForGacha: false);
        }
    }

    /// <summary>
    /// Shows another player's card. The record is stored before the null check, so passing null
    /// also clears the click payload.
    /// </summary>
    public void SetOtherOwnedDeck(common.dto.web.STARCARD starcard)
    {
        _otherCardData = starcard;

        if (starcard == null)
        {
            Debug.LogError("UIComponent_StarCard_S::SetOtherOwnedDeck() STARCARD is null.");
            return;
        }

        // StarCardUID is not touched here. The ID and grade both come from the record, and the
        // grade is cast directly from its integer field.
        StarCardID = starcard.STARCARD_ID;

        GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard(StarCardID);
        GDE_StarCardGrade starcardGrade = (GDE_StarCardGrade)starcard.GRADE;

        SetupComponent(starcardScript, starcardGrade, isForGacha: false);
    }

    /// <summary>
    /// Only affects the normal sub-view; the black-card setter is not called.
    /// </summary>
    public void SetActiveFrameEffect(bool _is_active)
    {
        if(null != DS_NormalCard)
        {
            DS_NormalCard.SetActiveFrameEffect(_is_active);
        }
    }

    /// <summary>
    /// A null row is logged and ignored, leaving the previous display. The isForGacha flag reaches
    /// only the normal-card setter.
    /// </summary>
    private void SetupComponent(GDS_ClientDefine.GDS_StarCard starcardScript, GDE_StarCardGrade starcardGrade, bool isForGacha)
    {
        if (starcardScript == null)
        {
            Debug.LogError("UIComponent_StarCard_S::SetupComponent() GDS_StarCard is null.");
            return;
        }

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
            DS_NormalCard.SetData(starcardScript.ID, starcardGrade, isForGacha);
        }
    }

    /// <summary>
    /// Reuses an existing UIButton or adds one, sets a slight 1.01 press scale with a 0.05 tween,
    /// and registers the click handler. The callback field is replaced on each call, but each call
    /// also adds another listener, so calling it twice invokes the callback twice per click.
    /// </summary>
    public void AddButtonComponent(Action<common.dto.web.STARCARD> _func)
    {
        _eventClickStarCard = _func;

        UIButton _uiButton = gameObject.GetComponent<UIButton>();

        if ( null == _uiButton )
        {
            _uiButton = gameObject.AddComponent<UIButton>();
        }
            
        if ( null != _uiButton )
        {
            Vector3             _scale = Vector3.one;

            _scale.x = 1.01f;
            _scale.y = 1.01f;

            _uiButton.Pressed_Scale = _scale;
            _uiButton.Scale_Tween_Duration = 0.05f;
            _uiButton.onClick.AddListener(OnBtnClick_StarCard);
        }
    }

    /// <summary>
    /// Forwards the stored record, which may be null, to the callback if one has been registered.
    /// </summary>
    private void OnBtnClick_StarCard()
    {
        if(null != _eventClickStarCard)
        {
            _eventClickStarCard(_otherCardData);
        }
    }



    /// <summary>
    /// Builds an inactive instance under parent. Unlike the large card, it forces a unit local
    /// scale instead of copying the prefab's scale.
    /// </summary>
    public static UIComponent_StarCard_S CreateComponent(Transform parent)
    {
        GameObject goPrefab = UIUtility.CreateComponent_OutGame("UIComponent_StarCard_S");
        GameObject _gameObject = GameObject.Instantiate(goPrefab);

        _gameObject.transform.localScale = Vector3.one;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);
        _gameObject.SetActive(false);

        return _gameObject.GetComponent<UIComponent_StarCard_S>();
    }



    //===================================================
    // Inner Class
    //===================================================
    private class UIDataSetter_NormalCard : UIDataSetter
    {
        //////////////////////////////////////////////////////////////// Core Function Area
        public void SetData(long starcardID, GDE_StarCardGrade starcardGrade, bool isForGacha)
        {
            // The normal-card setter narrows the long ID to int for the table lookup, and a
            // missing row changes nothing.
            GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard((int)starcardID);

            if (starcardScript != null)
            {
                string starcardName = UIUtility.GetStarCard_Name_LK(starcardScript.Name);
                // Deck pictures are loaded from the deck-picture atlas using the card's ImgName
                // with an "_S" suffix.
                Sprite starcardPictureSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK_PIC, starcardScript.ImgName + "_S");

                Helper_Linker.SetText(CompLinker, "Name_Text", starcardName);
                Helper_Linker.SetSprite(CompLinker, "Picture_Image", starcardPictureSprite);

                // The gacha view shows the StarCardFrame_None frame and hides the frame effect.
                // Otherwise the small frame is chosen from the card type and grade, and the effect
                // is switched on and toggled by the grade tag.
                if (isForGacha == true)
                {
                    Sprite starcardFrameSprite_none = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK, "StarCardFrame_None");

                    Helper_Linker.SetSprite(CompLinker, "Frame_Image", starcardFrameSprite_none);
                    SetActiveFrameEffect(false);
                }
                else
                {
                    string frameEffectTag = GetFrameEffectTag(starcardGrade);
                    string starcardFramePath = UIUtility.GetStarCard_SmallFrame_SP(starcardScript.CardType, starcardGrade);

                    Sprite starcardFrameSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK, starcardFramePath);

                    Helper_Linker.SetSprite(CompLinker, "Frame_Image", starcardFrameSprite);

                    SetActiveFrameEffect(true);
                    Helper_Linker.ToggleLinkedObject(CompLinker, "FrameEffect", frameEffectTag);
                }
            }
        }

        /// <summary>
        /// Public so the owner's SetActiveFrameEffect can reach it; SetData also calls it.
        /// </summary>
        public void SetActiveFrameEffect(bool _is_active)
        {
            Helper_Linker.SetActiveLinkedGO(CompLinker, "FrameEffect", _is_active);
        }

        //////////////////////////////////////////////////////////////// Support Function Area
        private string GetFrameEffectTag(GDE_StarCardGrade starcardGrade)
        {
            // Uses the same grade-to-tag mapping as the large card: C and CP give "C", B and BP
            // give "B", A and AP give "A", S gives "S", and anything else gives an empty string.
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
        public void SetData(int starcardID, GDE_StarCardGrade starcardGrade)
        {
            // Returns early, changing nothing, if the card row or its skill row is missing.
            GDS_ClientDefine.GDS_StarCard starcardScript = GameDB.instance.FindStarCard(starcardID);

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
            string starCardFramePath = UIUtility.GetStarCard_SmallFrame_SP(starcardScript.CardType, starcardGrade);
            
            Helper_Linker.SetText(CompLinker, "Name_Text", starcardName);
            Helper_Linker.SetText(CompLinker, "Title_Text", starcardTitle);

            Sprite starcardFrameSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK, starCardFramePath);
            Sprite starcardPictureSprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_DECK_PIC, starcardScript.ImgName + "_S");

            Helper_Linker.SetSprite(CompLinker, "Frame_Image", starcardFrameSprite);
            Helper_Linker.SetSprite(CompLinker, "Picture_Image", starcardPictureSprite);

            SetStarMark(starcardGrade);
        }

        /// <summary>
        /// Shows Star_0N for each grade from CP to S that is at or below the given grade, where N
        /// is the grade's integer value minus one. The loop steps by one, so it relies on those
        /// enum values being consecutive.
        /// </summary>
        public void SetStarMark(GDE_StarCardGrade grade)
        {
            for (GDE_StarCardGrade iter = GDE_StarCardGrade.GDE_SCG_CP; iter <= GDE_StarCardGrade.GDE_SCG_S; ++iter)
            {
                Helper_Linker.SetActiveLinkedGO(CompLinker, string.Format("Star_0{0}", (int)iter - 1), iter <= grade);
            }
        }
    }
}
