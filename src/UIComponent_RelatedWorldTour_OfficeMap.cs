/*
 * Builds and fills the office map view. Awake links child components, then creates five character
 * widgets and one speech bubble under CharacterContainer. SetWindowData stores the office ID and
 * sets up the background sprite, the characters and the monitor, in that order. Characters take
 * slot data, position, facing and teleport animation from LobbyManager, and the renewal flags are
 * cleared after every slot has read them. Two factory methods instantiate the prefab either at
 * once or over a coroutine, and return it inactive under the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using common.logic.game;
using RenneRa.Window;
using Singleton.Data;

using System.Runtime.CompilerServices;

public class UIComponent_RelatedWorldTour_OfficeMap : UILinker
{
    [SerializeField]
    private RectTransform CharacterContainer;

    //-----------------------------------------------------------------
    // Windows Data
    //-----------------------------------------------------------------
    protected int OfficeID = 0;

    //-----------------------------------------------------------------
    // Windows Component
    //-----------------------------------------------------------------
    protected UIComponent_Character_SpeechBubble SpeechBubble = new UIComponent_Character_SpeechBubble();
    /// <summary>
    /// Fixed at five slots. Every loop in this class runs over this array's length, and
    /// SetCharacterList logs an error when the lobby's slot list has a different count.
    /// </summary>
    protected UIComponent_Character[]            OfficeCharacterList = new UIComponent_Character[5];

    //-----------------------------------------------------------------
    // Unity Method
    //-----------------------------------------------------------------
    void Awake()
    {
        LinkAllComponent();

        // Fills OfficeCharacterList and SpeechBubble, which SetupComponent and ShowSpeechBubble
        // use later.
        this.AttachComponent();
    }

    //-----------------------------------------------------------------
    // Windows Method : Public
    //-----------------------------------------------------------------
    // 윈도우 데이터를 셋업한다.
    public void SetWindowData(int officeID)
    {
        OfficeID = officeID;

        this.SetupComponent();
    }

    //-----------------------------------------------------------------
    // Windows Method : Update Component
    //-----------------------------------------------------------------
    void SetupComponent()
    {
        // An office ID that GameDB cannot find leaves the view untouched.
        GDS_ClientDefine.GDS_Office officeData = common.util.singleton<common.GameDB>.instance.FindOffice(OfficeID);
        if (null != officeData)
        {
            // 1. Background Image를 셋업한다
            Sprite officeSprtie = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURES_LOBBY, officeData.Office_Img);
            this.SetSprite("Office_Image", officeSprtie);

            // 2. Character Position/Animation을 셋업한다
            SetCharacterList();

            // 3. 모니터를 셋업한다
            SetMonitor();
        }
    }

    void SetCharacterList()
    {
        // 2-1.) 캐릭터 유무 체크
        List<int> characterList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetOfficeSlotList(OfficeID);
        // A missing slot list is treated as empty, so every slot runs as having no character.
        if (null == characterList)
            characterList = new List<int>();

        Dictionary<int, bool> renwalList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetRenewalSlotList();
        if (null == renwalList)
            renwalList = new Dictionary<int, bool>();

        // 2-2.) 캐릭터 위치, 방향, Teleport 동작함수
        for (int i = 0; i < OfficeCharacterList.Length; ++i)
        {
            // The check sits inside the loop, so a count mismatch logs once per slot.
            if (characterList.Count != OfficeCharacterList.Length)
                common.log.error("SetCharacterList() ==> Not Correct Office Slot Count");

            bool isCharacterasd = false;
            bool isRenewal = false;

            // A slot beyond the end of characterList, or whose ID GameDB cannot find, counts as
            // empty. Only a found character gets SetUIData.
            GDS_ClientDefine.GDS_Character cd = i < characterList.Count ? common.util.singleton<common.GameDB>.instance.FindCharacter(characterList[i]) : null;
            if(null != cd)
            {
                isCharacterasd = true;
                OfficeCharacterList[i].SetUIData(cd.ID);
            }

            // Renewal keys are 1-based slot numbers, so slot index 0 reads key 1.
            if (renwalList.ContainsKey(i + 1))
            {
                isRenewal = renwalList[i + 1];
            }

            LobbyEditCharacter editCharData = AbstractGlobalInstance<LobbyManager>.Get().GetEditCharacter(OfficeID, i);
            // Every slot is activated and placed from LobbyManager's edit data, even an empty one.
            // The teleport animation receives whether a character is present and whether the slot
            // is renewed.
            Helper_UI.SetActive(OfficeCharacterList[i], true);
            OfficeCharacterList[i].SetTransform(editCharData.Position, editCharData.LookDir);
            OfficeCharacterList[i].DoAnim_TeleportCharacter(isCharacterasd, isRenewal);
        }

        // Cleared only after the loop, so each renewal flag reaches the setup that reads it and no
        // later one.
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearRenewalSlotList();
    }

    void SetMonitor()
    {
        // Creates a monitor only when GetComponentInChildren finds none, so repeated SetWindowData
        // calls do not add another.
        if (null == GetComponentInChildren<UIComponent_RelatedWorldTour_OfficeMap_Monitor>())
        {
            UIComponent_RelatedWorldTour_OfficeMap_Monitor component = UIComponent_RelatedWorldTour_OfficeMap_Monitor.CreateComponent(this.transform);
        }
    }

    //-----------------------------------------------------------------
    // Speech Bubble 관리
    //-----------------------------------------------------------------
    public void ShowSpeechBubble(Vector3 charPos, LookDirection charDir, string speech, float length)
    {
        SpeechBubble.ShowSpeechBubble(charPos, charDir, speech, length);
    }
    
    public bool IsShowSpeechBubble()
    {
        // Visibility is read from the bubble's activeInHierarchy.
        return SpeechBubble.gameObject.activeInHierarchy;
    }

    //-----------------------------------------------------------------
    // Windows Method : Private
    //-----------------------------------------------------------------
    private void AttachComponent()
    {
        // Office 캐릭터 창을 달아준다.
        int maxSize = OfficeCharacterList.Length;
        for (int i = 0; i < maxSize; ++i)
        {
            // Each character gets a reference back to this map through SetOffice.
            OfficeCharacterList[i] = UIComponent_Character.CreateComponent(CharacterContainer);
            OfficeCharacterList[i].SetOffice(this);
        }

        // Character 대사창을 달아준다.
        SpeechBubble = UIComponent_Character_SpeechBubble.CreateComponent(this.CharacterContainer);
    }

    public static UIComponent_RelatedWorldTour_OfficeMap CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedWorldTour_OfficeMap");
        GameObject component = UnityEngine.Object.Instantiate(prefab);
        component.transform.localScale = prefab.transform.localScale;
        component.transform.localPosition = Vector3.zero;
        // SetParent with false keeps the copied scale and zeroed local position. The object is
        // then returned inactive for the caller to show.
        component.transform.SetParent(parent, false);
        component.SetActive(false);

        return component.GetComponent<UIComponent_RelatedWorldTour_OfficeMap>();
    }

    public static IEnumerator CreateComponentAsync(Transform parent, Action<UIComponent_RelatedWorldTour_OfficeMap> OnCreate)
    {
        GameObject _prefab = null;
        // Waits for the async prefab load. The callback stores the prefab for the steps that
        // follow.
        yield return UIUtility.CreateComponent_OutGame_Async("UIComponent_RelatedWorldTour_OfficeMap", (prefab) =>
        {
            _prefab = prefab;
        });

        GameObject _gameObject = UnityEngine.Object.Instantiate(_prefab);
        // One frame passes between instantiating the prefab and parenting it.
        yield return null;

        _gameObject.transform.localScale = _prefab.transform.localScale;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);
        _gameObject.SetActive(false);

        // Because this runs as a coroutine, the component is handed over through OnCreate instead
        // of a return value.
        OnCreate(_gameObject.GetComponent<UIComponent_RelatedWorldTour_OfficeMap>());
    }
}
