/*
 * Displays one star card in one of two layouts, a normal card or a black card, chosen by the card
 * type in the game database. Each layout is a child object wrapped by a private data setter, which
 * loads localized text and sprites into its linked components. The public setters resolve a card
 * ID and grade, either from an owned card's UID or directly. All of them end in SetupComponent,
 * which activates one layout, hides the other and fills the active one. Awake binds both layouts
 * and caches the rect transform, canvas group and card size.
 */
using UnityEngine;
using common.dto.game;

using common.util;
using common.def;

[AddComponentMenu("RenneRa/UIComponent/StarCard")]
public class UIComponent_StarCard : MonoBehaviour
{
    private class UIDataSetter_NormalCard : UIDataSetter
    {
        /// <summary>
        /// Does nothing if the card ID is unknown. A reward display uses a fixed plain frame and
        /// hides the frame effect. Otherwise the frame sprite comes from card type and grade, and
        /// the effect child matching the grade letter is toggled on.
        /// </summary>
        public void SetData(int starcardID, GDE_StarCardGrade starcardGrade, bool isForReward)
        {
            GDS_ClientDefine.GDS_StarCard stc = singleton<common.GameDB>.instance.FindStarCard(starcardID);
            if (stc != null)
            {
                // 스타카드 이름
                string strCardName = UIUtility.GetStarCard_Name_LK(stc.Name);

                Sprite spPicture = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD, stc.ImgName);

                Helper_Linker.SetText(this.CompLinker, "Name", strCardName);
                Helper_Linker.SetSprite(this.CompLinker, "Picture", spPicture);

                if (isForReward)
                {
                    Sprite spFrame = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, "StarCard_Frame_None");
                    Helper_Linker.SetSprite(this.CompLinker, "Frame", spFrame);
                    Helper_Linker.SetActiveLinkedGO(this.CompLinker, "FrameEffect", false);
                }
                else
                {
                    string effectTag = GetFrameEffectTag(starcardGrade);

                    // Frame 은 Grade 색상
                    string strLargeFramePath = UIUtility.GetStarCard_LargeFrame_SP(stc.CardType, starcardGrade);
                    Sprite spFrame = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, strLargeFramePath);
                    Helper_Linker.SetSprite(this.CompLinker, "Frame", spFrame);

                    Helper_Linker.SetActiveLinkedGO(this.CompLinker, "FrameEffect", true);
                    Helper_Linker.ToggleLinkedObject(this.CompLinker, "FrameEffect", effectTag);
                }

                // The team image and its box are shown only when the card has a group image path.
                // They are hidden otherwise, so a reused view does not keep an old team.
                if (!string.IsNullOrEmpty(stc.Group_Img_Path))
                {
                    Sprite spTeam = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, stc.Group_Img_Path);
                    Helper_Linker.SetSprite(this.CompLinker, "Team", spTeam);
                    this.CompLinker.GetLinked_Image("Team").gameObject.SetActive(true);

                    Helper_Linker.SetActiveLinkedGO(this.CompLinker, "TeamBox", true);
                }
                else
                {
                    this.CompLinker.GetLinked_Image("Team").gameObject.SetActive(false);
                    Helper_Linker.SetActiveLinkedGO(this.CompLinker, "TeamBox", false);
                }
            }
        }

        /// <summary>
        /// Plus grades share the letter of their base grade, so CP and C both give "C". Any grade
        /// not listed gives an empty string.
        /// </summary>
        private string GetFrameEffectTag(GDE_StarCardGrade starcardGrade)
        {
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
        /// <summary>
        /// Needs both the card and its main-UI skill entry; if either is missing, nothing is
        /// updated. Besides name, picture and frame, it fills the title, the star marks, and the
        /// skill name, icon, trigger and description. The description also depends on the grade.
        /// </summary>
        public void SetData(int starcardID, GDE_StarCardGrade starcardGrade)
        {
            GDS_ClientDefine.GDS_StarCard stc = singleton<common.GameDB>.instance.FindStarCard(starcardID);

            if (stc == null)
                return;

            GDS_ClientDefine.GDS_StarCardSkill skill = singleton<common.GameDB>.instance.FindStarCardSkill_UIMain(stc.SkillID);
            if (skill == null)
                return;

            // 스타카드 이름
            string strCardName = UIUtility.GetStarCard_Name_LK(stc.Name);
            string strCardTitle = UIUtility.GetStarCard_Title_LK(stc.Title);

            // Frame 은 Grade 색상
            string strLargeFramePath = UIUtility.GetStarCard_LargeFrame_SP(stc.CardType, starcardGrade);
            Sprite spFrame = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, strLargeFramePath);
            Sprite spPicture = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD, stc.ImgName);

            Helper_Linker.SetText(this.CompLinker, "Name", strCardName);
            Helper_Linker.SetText(this.CompLinker, "Title", strCardTitle);
            Helper_Linker.SetSprite(this.CompLinker, "Frame", spFrame);
            Helper_Linker.SetSprite(this.CompLinker, "Picture", spPicture);

            if (!string.IsNullOrEmpty(stc.Group_Img_Path))
            {
                Sprite spTeam = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, stc.Group_Img_Path);
                Helper_Linker.SetSprite(this.CompLinker, "Team", spTeam);

                Helper_Linker.SetActiveLinkedGO(this.CompLinker, "TeamBox", true);
            }
            else
            {
                // Unlike the normal layout, only the box is toggled here; the Team image keeps its
                // current active state.
                Helper_Linker.SetActiveLinkedGO(this.CompLinker, "TeamBox", false);
            }

            this.SetStarMark(starcardGrade);

            string strSkillName             = UIUtility.GetStarCard_SkillName_LK(skill.Name);
            string strSkillDesc             = UIUtility.GetStarCard_SkillDesc_LK( skill.Name, starcardGrade );
            string strSkillTrigger          = UIUtility.GetStarCard_SkillTrigger_LK(skill.TriggerType);

            Sprite spSkillIcon          = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, skill.SkillIcon);

            Helper_Linker.SetText(this.CompLinker, "SkillName", strSkillName);
            Helper_Linker.SetText(this.CompLinker, "SkillDesc", strSkillDesc);
            Helper_Linker.SetText(this.CompLinker, "SkillTrigger", strSkillTrigger);
            Helper_Linker.SetSprite(this.CompLinker, "SkillIcon", spSkillIcon);
        }

        public void SetStarMark( GDE_StarCardGrade grade )
        {
            // Walks the grades from CP up to S. Each grade's marker is named by its offset from
            // CP, so CP maps to Star_00. A marker is active when its grade is at or below the
            // card's grade. A CP card shows only Star_00, an S card shows every marker, and a
            // grade below CP shows none.
            for( GDE_StarCardGrade i = GDE_StarCardGrade.GDE_SCG_CP; i <= GDE_StarCardGrade.GDE_SCG_S; ++i )
            {
                Helper_Linker.SetActiveLinkedGO(this.CompLinker, string.Format("Star_0{0}", (int)i - (int)GDE_StarCardGrade.GDE_SCG_CP), (int)i <= (int)grade);
            }
        }
    }

    protected CallbackLong OnCardSelected;
    /// <summary>
    /// Width and height of the card rect, read once in Awake; later layout changes are not
    /// reflected here.
    /// </summary>
    protected float CardSize_W;
    protected float CardSize_H;

    private UIDataSetter_NormalCard DS_NormalCard = new UIDataSetter_NormalCard();
    private UIDataSetter_BlackCard DS_BlackCard = new UIDataSetter_BlackCard();

    // 내가 가진 카드일 때는 UserID 와 StarCardUID 를 갖고 있어야 함.
    public long UserID { get; protected set; }
    public long StarCardUID { get; protected set; }

    public Vector2 OriginalWorldPosition { get; set; }
    public Vector2 OriginalLocalPosition { get; set; }

    // 성능 향상을 위해서 GetComponet 호출 캐시
    public RectTransform SelfRectTr { get; set; }
    public CanvasGroup SelfCG { get; set; }

    void Awake()
    {
        // Both layout children must exist under these names; each data setter is bound to its
        // subtree here.
        this.DS_NormalCard.LinkToGameObject(this.transform.FindChild("NormalCard").gameObject);
        this.DS_BlackCard.LinkToGameObject(this.transform.FindChild("BlackCard").gameObject);

        this.SelfRectTr = this.GetComponent<RectTransform>();
        this.SelfCG     = this.GetComponent<CanvasGroup>();

        this.SetCardSize();
    }

    public float GetCardWidth()
    {
        return this.CardSize_W;
    }

    public float GetCardHeight()
    {
        return this.CardSize_H;
    }

    public void SetOwnedStarCard(long UserID, long starcardUID)
    {
        this.UserID = UserID;
        this.StarCardUID = starcardUID;

        star_card starcardData = null;

        // A user ID of 1 reads the card from the game status's ghost cards; any other ID is looked
        // up among that player's cards. Only the card's database ID and grade are used for
        // display.
        if (UserID == 1L)
        {
            starcardData = AbstractGlobalInstance<GameManager>.Get().GameStatus.FindGhostStarCard(starcardUID);
        }
        else
        {
            starcardData = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(UserID).GetStarCard(starcardUID);
        }

        this.SetupComponent(starcardData.id_db, starcardData.grade, false);
    }

    // 가챠 결과 뿌릴 때는 주인이 없으니 InstID 가 없음.
    public void SetNotOwnedStarCard(int starcardID, GDE_StarCardGrade starcardGrade) 
    {
        // Leaves UserID and StarCardUID as they were, so OnSelected reports the last UID set, or 0
        // on a fresh instance.
        this.SetupComponent(starcardID, starcardGrade, false);
    }

    public void SetNotOwnedStarCard_ForReward(int starcardID, GDE_StarCardGrade starcardGrade)
    {
        this.SetupComponent(starcardID, starcardGrade, true);
    }

    public long GetStarCardInstID()
    {
        return this.StarCardUID;
    }

    private void SetupComponent(int starcardID, GDE_StarCardGrade starcardGrade, bool isForReward)
    {
        GDS_ClientDefine.GDS_StarCard stc = singleton<common.GameDB>.instance.FindStarCard(starcardID);

        // Exactly one layout is active afterwards, and the reward flag only affects the normal
        // layout.
        if (stc.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
        {
            this.DS_BlackCard.goTarget.SetActive(true);
            this.DS_NormalCard.goTarget.SetActive(false);

            this.DS_BlackCard.SetData(starcardID, starcardGrade);
        }
        else
        {
            this.DS_BlackCard.goTarget.SetActive(false);
            this.DS_NormalCard.goTarget.SetActive(true);

            this.DS_NormalCard.SetData(starcardID, starcardGrade, isForReward);
        }
    }

    public void OnSelected()
    {
        if (this.OnCardSelected != null)
            this.OnCardSelected(this.StarCardUID);
    }

    public void SetPosition( Vector3 vPos )
    {
        // Fetches the rect transform again if this runs before Awake has cached it.
        if(this.SelfRectTr == null)
        {
            this.SelfRectTr = this.GetComponent<RectTransform>();
        }

        this.SelfRectTr.localPosition = vPos;
    }

    private void SetCardSize()
    {
        RectTransform rectTransform = this.GetComponent<RectTransform>();
        this.CardSize_W = rectTransform.rect.width;
        this.CardSize_H = rectTransform.rect.height;
    }

    /// <summary>
    /// Same steps as the card factory above: scale is copied from the prefab, and the object is
    /// parented without keeping its world position and returned inactive.
    /// </summary>
    public static UIComponent_StarCard CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_Ingame("UIComponent_StarCard");
        GameObject result = GameObject.Instantiate(prefab);
        result.transform.localScale = prefab.transform.localScale;
        result.transform.localPosition = Vector2.zero;
        result.transform.SetParent(parent, false);
        result.SetActive(false);

        return result.GetComponent<UIComponent_StarCard>();
    }
}
