/*
 * Daily attendance slot. Init fills the reward icon, amount and day label, then compares the
 * slot's ID with the account's current attendance day: earlier days show the complete mark at
 * once, the current day shows it either at once or after a one-second delay with animation and a
 * sound, and later days hide it.
 */
using Protocols.Game;
using RenneRa;
using RenneRa.Window;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedWorldTour_AttendanceSlot : UILinker
{
    public GameObject completeObj;
    private Animation _completeAni = null;

    #region Constructor

    #endregion // Constructor

    #region Methods
    private void Awake()
    {
        // Caches the complete mark's Animation. If completeObj is null, both setters below do
        // nothing.
        LinkAllComponent();

        if (null != completeObj && null == _completeAni)
        {
            _completeAni = completeObj.GetComponent<Animation>();
        }
    }

    public void Init(GDS_ClientDefine.GDS_Attendence _attend, bool _is_ani)
    {
        // A null entry leaves the slot exactly as it was.
        if (_attend == null)
            return;

        Helper_Linker.SetSprite(this, "Reward_Icon", UIUtility.LoadSprite_RewardType(_attend.RewardType, 0, 0));
        Helper_Linker.SetText(this, "Reward_Item_Value_Text", UIUtility.GetRewardType_Local(_attend.RewardType, _attend.RewardCount, 0, 0));
        // The day label's localization key is the prefix plus InName.
        Helper_Linker.SetText(this, "Date_Num_Text", Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("ATTENDENCE_NAME_" + _attend.InName));

        if (IsCurAttendance(_attend.ID))
        {
            SetEnable_Ani(_is_ani);
            if (_is_ani)
            {
                // The mark appears and the sound plays one second after Init, not immediately.
                StartCoroutine(OnProcess_Delay());
            }
            else
            {
                SetAcitve_Complete(true);
            }
        }
        else
        {
            SetEnable_Ani(false);
            // Days before the current one show as received and later days show as not received.
            SetAcitve_Complete(IsReceiveReward(_attend.ID));
        }
    }

    private IEnumerator OnProcess_Delay()
    {
        yield return new WaitForSeconds(1.0f);

        SetAcitve_Complete(true);
        PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_CLEAR_ATTENDENCE);
    }

    private void SetEnable_Ani(bool _is_enable)
    {
        if (null != _completeAni)
        {
            _completeAni.enabled = _is_enable;
        }
    }

    private void SetAcitve_Complete(bool _is_active)
    {
        if (null != completeObj)
        {
            completeObj.SetActive(_is_active);
        }
    }

    /// <summary>
    /// With curAttendDay 3, IDs 1 and 2 count as received, ID 3 is current and ID 4 and up are
    /// neither.
    /// </summary>
    private bool IsReceiveReward(Int32 _day_id)
    {
        return _day_id < AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.curAttendDay;
    }

    private bool IsCurAttendance(Int32 _day_id)
    {
        return _day_id == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.curAttendDay;
    }
    #endregion // Methods
}
