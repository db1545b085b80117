/*
 * Shows a star card's stack progress: the current stack count against either its evolution or its
 * upgrade threshold, read from the lobby status. SetData stores the card UID and refreshes at
 * once. Nothing is updated if the lobby status is null or either bar is unassigned. A count at or
 * above the threshold shows the full bar with the "Upgrade" gauge; a lower count shows the normal
 * bar with the "Normal" gauge.
 */
using UnityEngine;

[AddComponentMenu("RenneRa/UIComponent/ExpBar")]
public class UIComponent_ExpBar : UILinker
{
    [SerializeField]
    private UIComponent_ProgressBar StackBar;

    [SerializeField]
    private UIComponent_ProgressBar FullStackBar;

    /// <summary>
    /// Set by SetData just before SetupComponent reads it for every status query.
    /// </summary>
    protected long StarCardUID;

    private void Awake()
    {
        LinkAllComponent();
    }

    public void SetData(long starCardUID)
    {
        this.StarCardUID = starCardUID;
        SetupComponent();
    }

    private void SetupComponent()
    {
        ClientLobbyStatus tStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;

        if (tStatus != null)
        {
            if (null == StackBar || null == FullStackBar)
            {
                return;
            }

            bool tIsEvolutionStep = tStatus.IsStarCardAnEvolvableStep(StarCardUID);
            int tCurrentStackCount = tStatus.GetStarCardStackCount(StarCardUID);
            // The threshold is the evolution stack count when the card is at an evolvable step,
            // and the upgrade stack count otherwise.
            int tMaxStackCount = tIsEvolutionStep ? tStatus.GetStarCardEvolutionStackCount(StarCardUID) : tStatus.GetStarCardUpgradeStackCount(StarCardUID);

            string stackString = string.Empty;

            // At maximum grade the localized max label replaces the "current/max" text. The bars
            // below are still chosen by the count comparison.
            if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsMaxiumGradeStarCard(StarCardUID))
            {
                stackString = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_BUTTON_UPGRADE_MAX");
            }
            else
            {
                stackString = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", tCurrentStackCount.ToString(), tMaxStackCount.ToString());
            }

            Helper_Linker.SetText(this, "Stack_Text", stackString);

            // For example, 5 of 5 or 7 of 5 shows the full bar, while 3 of 5 shows the normal bar
            // filled to 3 out of 5.
            if (tCurrentStackCount >= tMaxStackCount)
            {
                Helper_UI.SetActive(StackBar, false);
                Helper_UI.SetActive(FullStackBar, true);
                Helper_Linker.ToggleLinkedObject(this, "Gage", "Upgrade");
                FullStackBar.Init(tCurrentStackCount, tMaxStackCount);
            }
            else
            {
                Helper_UI.SetActive(StackBar, true);
                Helper_UI.SetActive(FullStackBar, false);
                Helper_Linker.ToggleLinkedObject(this, "Gage", "Normal");
                StackBar.Init(tCurrentStackCount, tMaxStackCount);
            }
        }
    }

    /// <summary>
    /// The bar is created inactive. The caller activates it after SetData, as the owned deck entry
    /// does.
    /// </summary>
    public static UIComponent_ExpBar CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_ExpBar");
        GameObject gameObject = GameObject.Instantiate(prefab);

        gameObject.transform.localScale = prefab.transform.localScale;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.SetParent(parent, false);
        gameObject.SetActive(false);

        return gameObject.GetComponent<UIComponent_ExpBar>();
    }
}
