using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

//-------------------------------------------------------------------
// Permission Request Flow
//-------------------------------------------------------------------
// 0. AndroidPermissionMgr._hasPermissions 에 EPermission을 초기화
//
// 1. 필요한 Permission을 AndroidPermissionMgr.IENumRequestPermission() 함수 호출
//  - IEnumerator 함수를 반환받아 yield return 호출해 권한을 기다림
//
// 2. 권한을 이미 가지고 있다면 바로 IEnumerator 종료
//
// 3. 권한을 가지고 있지 않다면 shouldShowRequestPermission() 호출
//
//  [case true]
//
// 5. Unity.RequestPermission()
//  -> Natieve.ReqPermission()
//
//    [Permission Dialog]
//
// 6. Native.ResultPermissionRequest()
//  -> Unity.ResultPermissionRequest()
//
// 7. _hasPermissions에 Permission 결과 값을 저장 후 yield return을 걸어놓은 IEnumerator 호출자에게 권한 요청 해제
//    - 권한을 가지고 있지 않았어도 무시하고 진행함.
//    - 권한 획득 없이 진행 할 수 없는 경우 -> MustRequiredPermission() == true -> 7.을 건너뛰고 8. 진행
//
//  [case false]
//
// 8. 권한 상세 설정 유도 안내 Dialog
//
//    [Permission Dialog]
//
// 9. 권한을 상세 설정으로 유도 -> Setting 4.
//
//-------------------------------------------------------------------
// 권한 획득 루틴
//-------------------------------------------------------------------
//
// 1. AndroidPermissionMgr.IENumRequestPermission()
// 2. AndroidPermissionMgr.RequestPermission()
// 3. AndroidPermissionMgr.ShouldShowPermission()
// 5. AndroidPermissionMgr.RequestPermission()
// 6. NConnectorAndroid.ReqPermission()
// 8. [ANDROID] NWrapper.requestPermission()
// 9. android.app.Activity.requestPermissions() : Native
// 10. NWrapper.checkReqPermissionResult() : Native
// 11. NConnectorAndroid.ResultPermissionRequest()
// 13. AndroidPermissionMgr.ResultPermissionRequest()
//
//---------------------------------------------------------------
// 권한 획득 취소 루틴
//---------------------------------------------------------------
//
// 1. AndroidPermissionMgr.IENumRequestPermission()
// 2. AndroidPermissionMgr.RequestPermission()
// 3. AndroidPermissionMgr.ShouldShowPermission()
// 5. AndroidPermissionMgr.RequestPermission()
// 6. NConnectorAndroid.ReqPermission()
// 8. [ANDROID] NWrapper.requestPermission()
// 9. android.app.Activity.requestPermissions() : Native
// 10. NWrapper.CancelPermissionRequest() : Native
// 11. NConnectorAndroid.CanceledDeniedPermission()
// 13. AndroidPermissionMgr.CanceledDeniedPermission()
//
//-------------------------------------------------------------------
// Setting 4. : Unity.SettingDetail() -> Native.SettingDetail()
//-------------------------------------------------------------------
//
// native 에서 PermissionRequestFailtActivity or PermissionRequestFailtDialog 실행
// 1. AndroidPermissionMgr.ShowPermissionDetailSetting()
// 3. AndroidPermissionMgr.DoDeniedPermission()
// 4. NConnectorAndroid.ShowDetailSetting()
// 5. [ANDROID] NWrapper.showDetailSetting
// 6. AndroidPermissionDialog.gotoDetailSetting()
// 9. AndroidPermissionMgr.NotifyDeniedPermissionSetting()
// 11. PermissionRequestFailtActivity or PermissionRequestFailtDialog
//
//------------------------------------------------------------------
// [모든 Permission 목록보기] : Unity.GotoAppPermissionSetting() -> Native.GotoAppPermissionSetting()
//------------------------------------------------------------------
//
// 1. UIAccountListMobile
// 2. UILogin
// 3. NConnectorAndroid.GotoAppPermissionSetting()
// 4. [ANDROID] NWrapper.gotoAppPermissionSetting()
//
//------------------------------------------------------------------
// External Storage의 경우 사전에 권한을 컨펌하고 시작함
//------------------------------------------------------------------
//
// 1. UILogin
// 2. CreateCachePath
// 3. AndroidPermissionMgr.HasPermission

// 안드로이드 권한 Enum과 동일하게 유지할 것 (/* #1000 Start Index Enum */)
public enum EPermission : int
{
    WRITE_EXTERNAL_STORAGE = 1000, // 안드로이드 외부메모리 쓰기 권한
    GET_ACCOUNTS = 1001, // 안드로이드 계정 접근 권한
    READ_PHONE_STATE = 1002, // 안드로이드 폰상태 읽기 권한
    RECORD_AUDIO = 1003, // 안드로이드 보이스 채팅 녹음 권한.

    End = 1005  // EOF
}

/// <summary>
/// Android Permission Manager
/// </summary>
/// <description>
/// AndroidManifest.xml 에 모든 권한을 선언 후 동적권한을 요청해 Permission에 접근한다.
///
/// Android Manager Permission 목록</br>
/// https://developer.android.com/guide/topics/manifest/manifest-intro?hl=ko#intents
/// </description>
public class AndroidPermissionMgr : Singleton.Component.SingletonComponent<AndroidPermissionMgr>
{
    //////////////////////////////////////////////////////////@ REGION Variable

    /// <summary>
    /// Permission 승인 결과 표시
    /// </summary>
    public System.Action eventGetAccountPermissionToGoogleRemap = null;

    /// <summary>
    /// Permission Group 에서 자동 Dialog 를 활성화 하지 않도록 설정
    /// (Dialog 가 여러개 나타나 Application 이 종료했을 때 자동으로 뜨는 현상 방지용)
    /// </summary>
    bool _dontAskDetailSetting = false;

    /// <summary>
    /// 각 Permission 보유 여부 컨테이너
    /// </summary>
    Dictionary<EPermission, bool> _hasPermissions = new Dictionary<EPermission, bool>();

    /// <summary>
    /// 권한 결과를 기다리는 권한 컨테이너
    /// </summary>
    List<EPermission> _waitResponse = new List<EPermission>();

    /// <summary>
    /// Prefix of the PlayerPrefs key that records that a permission was once reported as askable.
    /// For example, GET_ACCOUNTS maps to "key_permission_GET_ACCOUNTS". Changing the prefix forgets
    /// every stored flag.
    /// </summary>
    const string BASE_PERMISSION_KEY = "key_permission_"; // 고유값.

    //////////////////////////////////////////////////////////@ REGION Unity Implements

    protected override void AwakeInstance()
    {
        // 전체 권한 체크
        CheckPermission();
    }

    protected override bool InitInstance()
    {
        return true;
    }

    protected override void ReleaseInstance()
    {
        // 보유 Permission 목록
        _hasPermissions.Clear();
        // With both containers empty, HasPermission logs and returns false, and no permission
        // counts as pending until CheckPermission fills them again.
        _waitResponse.Clear();
    }

    //////////////////////////////////////////////////////////@ REGION Permission Member Funtcions

    /// <summary>
    /// Permission에 해당하는 key 반환
    /// </summary>
    /// <param name="_pm"></param>
    /// <returns></returns>
    static string GetPermissionKey(EPermission _pm)
    {
        // The key uses the member name, so renaming a member orphans its stored flag. A value with
        // no member, such as 1004, gives "key_permission_1004".
        return BASE_PERMISSION_KEY + _pm.ToString();
    }

    /// <summary>
    /// 경험 상자
    /// https://developer.android.com/training/permissions/requesting.html#features
    ///
    /// 앱 사용성에 주 기능이지만 다른 기능을 사용하지 못하게 막지 않는다.
    /// http://www.androiddesignpatterns.com/2016/07/the-best-permissions-design.html (guide)
    /// </summary>
    /// <param name="_pm"></param>
    static void SavePermissionKey(EPermission _pm)
    {
        string key = GetPermissionKey(_pm);
        // Only the key's presence is read back by ContainPermissionKey, never its value. The flag
        // persists across launches.
        PlayerPrefs.SetString(key, string.Empty);//<b.다시묻지 않음> 체크 확인용.
    }

    static bool ContainPermissionKey(EPermission _pm)
    {
        string key = GetPermissionKey(_pm);
        return PlayerPrefs.HasKey(key);//<a.shouldShowRequestPermission>이 false일 때만 체크 확인용.
    }

    /// <summary>
    /// Has Permission status
    /// </summary>
    /// <param name="_pm"></param>
    public bool HasPermission(EPermission _pm)
    {
        bool getValue;
        // A permission missing from the table is treated as not granted, after an error is logged.
        if (_hasPermissions.TryGetValue(_pm, out getValue))
        {
           return getValue;
        }

        Debug.LogErrorFormat("AndroidPermissionMgr::HasPermission() Not found permission. {0}", _pm);

        return false;
    }

    /// <summary>
    /// Request Permission
    /// </summary>
    /// <param name="_permission"></param>
    public bool RequestPermission(EPermission _pm)
    {
        // Every false return means no request was made, and IENumRequestPermission then ends at
        // once without waiting.
        if (IsQuitting())
        {
            return false;
        }

        // Prevents a second native prompt while an answer for this permission is still
        // outstanding.
        if (IsWaitingPermission(_pm))
        {
            Debug.LogErrorFormat("AndroidPermissionMgr::RequestPermission() Already requested permission. {0}", _pm);
            return false;
        }

        bool getValue;
        if (_hasPermissions.TryGetValue(_pm, out getValue) == false)
        {
            Debug.LogErrorFormat("AndroidPermissionMgr::RequestPermission() Not found permission. {0}", _pm);
            return false;
        }

        if (getValue == true)
        {
            return false;
        }

        //@ Check shouldShowPermission Flag.
        //
        bool shouldShowPermission = ShouldShowPermission(_pm);

        Debug.LogFormat("RequestPermission() {0} shouldShowPermission = '{1}'", _pm, shouldShowPermission);

        // True here means either the first request ever or a re-ask the platform still allows (see
        // ShouldShowPermission).
        if (shouldShowPermission)
        {
            // <The first-time permission request>
            //
            // Requet permission access.
            //
            string _namekey = NameKey(_pm);
            string nameMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_namekey);

            string _msgkey = MsgKey(_pm);
            string msgExplanation = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_msgkey);

            string msgPositive = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_YES");

            // A permission is tracked as pending only if the native side accepted the request. If
            // it refuses, this method still returns true, but nothing is awaited unless the
            // permission is must-required.
            if(NConnectorAndroid.Instance.ReqPermission((int)_pm, nameMsg, msgExplanation, msgPositive))
            {
                Debug.LogFormat("RequestPermission GetPermissionKey({0}) = {1}", _pm, GetPermissionKey(_pm));

                AddWaitingPermision(_pm);
            }
        }
        else
        {
            // Only storage and accounts go on to the settings dialog. Other permissions are
            // dropped silently once they can no longer be asked.
            bool skip = DontAskSkipPermission(_pm);

            Debug.LogFormat("RequestPermission() {0} dontAskSkip = '{1}'", _pm, skip);

            if (skip)
            {
                return false;
            }

            // <There is no permission, the permission is not overwritten.>
            ShowPermissionDetailSetting(_pm);

            // Set after the dialog call so this first dialog still shows. From then on
            // ShowPermissionDetailSetting returns early for every permission, and nothing in this
            // class resets the flag.
            _dontAskDetailSetting = true;
        }

        return true;
    }

    /// <summary>
    /// Returns false only for WRITE_EXTERNAL_STORAGE and GET_ACCOUNTS. Every other value, including
    /// End, is skipped.
    /// </summary>
    bool DontAskSkipPermission(EPermission _pm)
    {
        switch (_pm)
        {
            case EPermission.WRITE_EXTERNAL_STORAGE:
                {
                    return false;
                }
            case EPermission.GET_ACCOUNTS:
                {
                    return false;
                }
        }

        return true;
    }

    /// <summary>
    /// Should Show Permission file.
    /// </summary>
    /// <param name="_permission"></param>
    public bool ShouldShowPermission(EPermission _pm)
    {
        //@ http://helloworld.naver.com/helloworld/11204 (A to Z of Android Permission handling） (Korean)
        //
        // Request permission
        bool shouldShowPermission = NConnectorAndroid.Instance.ReqGetShouldShowPermission((int)_pm);
        // A true flag is remembered so that a later false can be told apart from a never-asked
        // state.
        if(shouldShowPermission)
        {
            SavePermissionKey(_pm);
            return true;
        }
        else
        {
            Debug.LogFormat("ShouldShowPermission GetPermissionKey({0}) = {1}", _pm, GetPermissionKey(_pm));

            // False with a stored flag means the permission was askable before and no longer is,
            // so the caller takes the settings path. False without a stored flag is treated as a
            // first request.
            if(ContainPermissionKey(_pm))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Request Permission using yield
    /// </summary>
    /// <param name="_permission"></param>
    public IEnumerator IENumRequestPermission(EPermission _pm)
    {
        // Returns at once when nothing was requested, which includes a permission that is already
        // granted.
        if (RequestPermission(_pm) == false)
        {
            yield break;
        }

        bool mustPermission = MustRequiredPermission(_pm);

        // For a must-required permission, the caller stays suspended until the permission is
        // granted, not just answered, so it also waits through re-requests and the settings
        // dialog. Other permissions resume on the first answer, whatever it is.
        while (IsWaitingPermission(_pm) || (mustPermission && HasPermission(_pm) == false))
        {
            // wait permission request response
            yield return null;
        }
    }

    /// <summary>
    /// Check Permission Request from NConnectorAndroid
    /// </summary>
    /// <param name="_permission_result"></param>
    public void ResultPermissionRequest(string _permission_result)
    {
        Debug.LogFormat("AndroidPermissionMgr::ResultPermissionRequest() {0}", _permission_result);

        //_permission_result = 'permission@1'
        if (string.IsNullOrEmpty(_permission_result))
        {
            Debug.LogError("AndroidPermissionMgr::ResultPermissionRequest() Invalid permission result.");
            return;
        }

        // Expected form is "<number>@<flag>". For example, "1003@1" means RECORD_AUDIO was granted
        // and "1000@0" means storage was denied.
        char split = '@';
        string[] permission_results = _permission_result.Split(split);

        if (permission_results.Length != 2)
        {
            Debug.LogError("AndroidPermissionMgr::ResultPermissionRequest() Invalid permission result count.");
            return;
        }

        EPermission _pm = ConvertPermissionType(permission_results[0]);
        bool _result = ConvertPermissionValue(permission_results[1]);

        // Dictionary.Add throws on an existing key, so the old entry is removed first.
        if (_hasPermissions.ContainsKey(_pm))
        {
            _hasPermissions.Remove(_pm);
        }
        _hasPermissions.Add(_pm, _result);

        // The pending mark is cleared before any re-request so that RequestPermission gets past
        // its already-waiting check.
        DelWaitingPermission(_pm);

        if (_result == false)
        {
            // A denied must-required permission is asked again right away, which either prompts
            // again or leads to the settings dialog.
            if(MustRequiredPermission(_pm))
            {
                RequestPermission(_pm);
            }
        }
        else
        {
            string msgKey = AcceptedMsgKey(_pm);

            string msgAccepted = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(msgKey);
            NConnectorAndroid.Instance.ShowToast(msgAccepted, 4);

            // This fires after the toast for any granted permission, not only GET_ACCOUNTS.
            if (eventGetAccountPermissionToGoogleRemap != null)
            {
                eventGetAccountPermissionToGoogleRemap();
            }
        }
    }

    /// <summary>
    /// Permission 거부 시 메세지 반환
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    public static string GetDeniedMsg(string _permission)
    {
        // Takes the enum member name, not the number the native callbacks send. Unknown names fall
        // to End and yield the plain denied message.
        EPermission _pm = _permission.ParseEnum(EPermission.End);
        string permissionName = NameKey(_pm);
        string msg = string.Empty;

        string deniedMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("KEY_PERMISSION_DENIED");

        if (string.IsNullOrEmpty(permissionName) == false)
        {
            string permission = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(permissionName);
            // For example, "[<localized name>] <denied text>".
            msg = string.Format("[{0}] {1}", permission, deniedMsg);
        }
        else
        {
            msg = deniedMsg;
        }

        return msg;
    }

    /// <summary>
    /// Check Permission
    /// </summary>
    void CheckPermission()
    {
        // Cleared first because Add throws on a key that is already present when this runs again.
        _hasPermissions.Clear();

        // 구현된 Android API level에 따라 Permission 을 초기화.
        for (EPermission index = EPermission.WRITE_EXTERNAL_STORAGE; index < EPermission.End; ++index)
        {
            bool has = true;
                
            // Request to has permission
            has = ReqHasPermission(index);

            _hasPermissions.Add(index, has);

            // A grant seen here settles any request still pending for that permission.
            if (has && _waitResponse.Contains(index))
            {
                _waitResponse.Remove(index);
            }
        }
    }

    /// <summary>
    /// Permission Request Has "permission"
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    bool ReqHasPermission(EPermission _permission)
    {
        bool granted = NConnectorAndroid.Instance.HasPermission((int)_permission);
        return granted;
    }

    /// <summary>
    /// convert permission type
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    static EPermission ConvertPermissionType(string _permission)
    {
        // End is passed as the default for text that does not parse, and no switch in this class
        // maps End to a key.
        Int32 type = _permission.ParseInt((Int32)EPermission.End);
        return (EPermission)type;
    }

    /// <summary>
    /// convert permission value
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    static bool ConvertPermissionValue(string _permission)
    {
        Int32 val = _permission.ParseInt(0);
        // Any positive number counts as granted. "0" and negatives count as denied.
        return val > 0 ? true : false;
    }

    /// <summary>
    /// Permission 의 분류를 설명한 key 값 반환.
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    static string NameKey(EPermission _permission)
    {
        // End and undefined values return an empty key, here and in MsgKey and AcceptedMsgKey
        // alike. GetDeniedMsg relies on that to drop the name prefix.
        switch (_permission)
        {
            case EPermission.WRITE_EXTERNAL_STORAGE:
                {
                    return "KEY_PERMISSION_NAME__WRITE_EXTERNAL_STORAGE";
                }
            case EPermission.GET_ACCOUNTS:
                {
                    return "KEY_PERMISSION_NAME__GET_ACCOUNTS";
                }
            case EPermission.READ_PHONE_STATE:
                {
                    return "KEY_PERMISSION_NAME__READ_PHONE_STATE";
                }
            case EPermission.RECORD_AUDIO:
                {
                    return "KEY_PERMISSION_NAME__RECORD_AUDIO";
                }
        }

        return string.Empty;
    }

    /// <summary>
    /// Permission 에 따른 메시지 key 값 반환
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    static string MsgKey(EPermission _permission)
    {
        switch (_permission)
        {
            case EPermission.WRITE_EXTERNAL_STORAGE:
                {
                    return "KEY_PERMISSION_MSG__WRITE_EXTERNAL_STORAGE";
                }
            case EPermission.GET_ACCOUNTS:
                {
                    return "KEY_PERMISSION_MSG__GET_ACCOUNTS";
                }
            case EPermission.READ_PHONE_STATE:
                {
                    return "KEY_PERMISSION_MSG__READ_PHONE_STATE";
                }
            case EPermission.RECORD_AUDIO:
                {
                    return "KEY_PERMISSION_MSG__RECORD_AUDIO";
                }
        }

        return string.Empty;
    }

    /// <summary>
    /// 권한 승인 받았을 때 얻을 수 있는 혜택을 key 값으로 반환.
    /// </summary>
    /// <param name="_permission"></param>
    /// <returns></returns>
    static string AcceptedMsgKey(EPermission _permission)
    {
        switch (_permission)
        {
            case EPermission.WRITE_EXTERNAL_STORAGE:
                {
                    return "KEY_PERMISSION_MSG_ACCEPTED__WRITE_EXTERNAL_STORAGE";
                }
            case EPermission.GET_ACCOUNTS:
                {
                    return "KEY_PERMISSION_MSG_ACCEPTED__GET_ACCOUNTS";
                }
            case EPermission.READ_PHONE_STATE:
                {
                    return "KEY_PERMISSION_MSG_ACCEPTED__READ_PHONE_STATE";
                }
            case EPermission.RECORD_AUDIO:
                {
                    return "KEY_PERMISSION_MSG_ACCEPTED__RECORD_AUDIO";
                }
        }

        return string.Empty;
    }

    /// <summary>
    /// Permission 응답 안받은 상태.
    /// </summary>
    /// <param name="_pm"></param>
    /// <returns></returns>
    bool IsWaitingPermission(EPermission _pm)
    {
        return _waitResponse.Contains(_pm);
    }

    /// <summary>
    /// Permission 응답 기다리는 권한 대기열에 추가
    /// </summary>
    /// <param name="_pm"></param>
    void AddWaitingPermision(EPermission _pm)
    {
        // The list is kept free of duplicates so that a single Remove always clears the pending
        // state.
        if (_waitResponse.Contains(_pm) == false)
        {
            _waitResponse.Add(_pm);
        }
    }

    /// <summary>
    /// Permission 응답 기다리는 권한 대기열에서 제외
    /// </summary>
    /// <param name="_pm"></param>
    void DelWaitingPermission(EPermission _pm)
    {
        if (_waitResponse.Contains(_pm))
        {
            _waitResponse.Remove(_pm);
        }
    }

    /// <summary>
    /// Canceled Denied Permission
    /// </summary>
    /// <param name="_permission"></param>
    public void CanceledDeniedPermission(string _permission)
    {
        Debug.LogFormat("AndroidPermissionMgr::CanceledDeniedPermission() {0}", _permission);

        // Here the native side sends only the number, for example "1000", with no "@" part.
        EPermission _pm = ConvertPermissionType(_permission);

        // Cleared first so a waiting coroutine is not left pending on a cancelled dialog.
        DelWaitingPermission(_pm);

        DoDeniedPermission(_pm);
    }

    /// <summary>
    /// DoDeniedPermission
    /// </summary>
    /// <param name="_pm"></param>
    void DoDeniedPermission(EPermission _pm)
    {
        Debug.LogFormat("AndroidPermissionMgr::DoDeniedPermission() {0}", _pm);

        // Only must-required permissions lead to the settings dialog after a cancel.
        if (MustRequiredPermission(_pm) == false)
        {
            return;
        }

        ShowPermissionDetailSetting(_pm);
    }

    /// <summary>
    /// show pertmission detail setting Dialog
    /// </summary>
    /// <param name="_pm"></param>
    void ShowPermissionDetailSetting(EPermission _pm)
    {
        if (IsQuitting())
        {
            return;
        }

        // Once RequestPermission or NotifyDeniedPermissionSetting has set this flag, no further
        // settings dialog appears for any permission.
        if (_dontAskDetailSetting == true)
        {
            return;
        }

        string nameKey = NameKey(_pm);
        string name = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(nameKey);

        string msgKey = MsgKey(_pm);
        string msg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(msgKey);

        string deniedMsg = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("KEY_PERMISSION_DENIED");

        // The permission text, then a newline, then the shared denied text.
        string msgExplanation = string.Format("{0}\n{1}", msg, deniedMsg);

        string msgPositive = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("BUTTON_GOTO_DETAIL");

        NConnectorAndroid.Instance.ShowDetailSetting((int)_pm, name, msgExplanation, msgPositive);
    }

    /// <summary>
    /// NotifyDeniedPermissionSetting
    /// </summary>
    /// <param name="_permission"></param>
    public void NotifyDeniedPermissionSetting(string _permission)
    {
        EPermission _pm = ConvertPermissionType(_permission);
        ShowPermissionDetailSetting(_pm);

        // Set after the call so this dialog still shows, while later dialogs are suppressed.
        _dontAskDetailSetting = true;
    }

    /// <summary>
    /// Only external storage blocks progress until granted. All other permissions may be denied and
    /// the flow continues.
    /// </summary>
    bool MustRequiredPermission(EPermission _pm)
    {
        switch (_pm)
        {
            case EPermission.WRITE_EXTERNAL_STORAGE:
                {
                    return true;
                }
        }

        return false;
    }
}
