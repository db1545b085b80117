/*
 * Builds the out-of-game UI windows from prefabs and keeps one instance per WindowID. The
 * constructor fills a WindowRegister with each window's prefab resource name, open and close sound
 * types and open animation type. CreateWindow and its coroutine form CreateWindowAsync look up
 * that entry, load and instantiate the prefab, and parent it under the cache root. They then apply
 * the sounds and animator, store the window in CachedWindowList and leave it inactive. GetWindow
 * only reads that dictionary, so it returns null until a create call has finished for the id.
 * SetWindowCacheRoot must be called before any create or AttachToCache call, because each of those
 * dereferences WindowCacheRoot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RenneRa.Window;

/// <summary>
/// Every bit of state is per instance, so two factories would each hold their own registry and
/// their own cache, and each would build its own copy of a window.
/// </summary>
public class WindowOutGameFactory
{

    /// <summary>
    /// Parent of every created window and the target of AttachToCache. It stays null until
    /// SetWindowCacheRoot runs, and a call made before then throws a NullReferenceException when it
    /// reads .transform.
    /// </summary>
    GameObject WindowCacheRoot = null;

    /// <summary>
    /// Holds one WindowBase per id, added only after a window's setup has succeeded. Nothing in
    /// this class removes an entry, so a later create for the same id returns the stored instance
    /// instead of instantiating again.
    /// </summary>
    Dictionary<WindowID, WindowBase> CachedWindowList = new Dictionary<WindowID, WindowBase>();

    /// <summary>
    /// Maps each WindowID to its prefab name, sound types and open animation. RegistAllWindow fills
    /// it once, and it is then read by both create paths and by the two id-list methods.
    /// </summary>
    WindowRegister WndRegister = new WindowRegister();

    public WindowOutGameFactory()
    {
        // Registration runs here so the registry is complete before any create call, while the
        // window cache starts empty.
        RegistAllWindow();
    }


    /// <summary>
    /// Lookup only: this never loads or instantiates, so a registered window that has not been
    /// created yet yields null rather than being built on demand.
    /// </summary>
    public WindowBase GetWindow(WindowID windowID)
    {
        if (CachedWindowList.ContainsKey(windowID))
        {
            return CachedWindowList[windowID];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// This only assigns the field. Windows already parented under an earlier root stay where they
    /// are, and only later creates and AttachToCache calls use the new root.
    /// </summary>
    public void SetWindowCacheRoot(GameObject cacheRoot)
    {
        WindowCacheRoot = cacheRoot;
    }

    /// <summary>
    /// Uses the one-argument SetParent, which keeps the object's world position, rotation and scale
    /// by adjusting its local transform. The create methods pass false instead, so a new window
    /// keeps the prefab's local values.
    /// </summary>
    public void AttachToCache(GameObject window)
    {
        window.transform.SetParent(WindowCacheRoot.transform);
    }

    /// <summary>
    /// Synchronous creation that returns the cached instance on a hit. On a miss, each failure
    /// (unregistered id, loader returning null, or no WindowBase on the root) logs an error and
    /// returns null with nothing cached, so the next call for that id retries the whole load.
    /// </summary>
    public WindowBase CreateWindow(WindowID windowID)
    {
        if (CachedWindowList.ContainsKey(windowID))
        {
            return CachedWindowList[windowID];
        }

        else
        {
            // The registry is checked first so that an id with no entry never reaches the loader.
            if (WndRegister.HasWindow(windowID))
            {
                string windowResourceName = WndRegister.GetWindowPrefab(windowID);

                // The returned object is used as a template and cloned below. A null result sends
                // control to the load-error branch.
                GameObject windowPrefab = UIUtility.CreateWindow_OutGame(windowResourceName);

                if (windowPrefab != null)
                {
                    GameObject windowObj = GameObject.Instantiate(windowPrefab);

                    // Scale is reset to one before parenting so the clone does not carry a
                    // different scale from the loaded object.
                    windowObj.transform.localScale = Vector3.one;

                    // Passing false keeps the clone's local position, rotation and scale relative
                    // to the new parent, rather than recomputing them to hold its world placement.
                    windowObj.transform.SetParent(WindowCacheRoot.transform, false);
                    // Only the root object's layer changes here; child objects keep whatever
                    // layers the prefab gave them.
                    windowObj.layer = LayerMask.NameToLayer("UI");

                    // GetComponent searches only the root object, so a WindowBase that sits on a
                    // child object is not found and the method takes the error branch.
                    WindowBase window = windowObj.GetComponent<WindowBase>();

                    if (window != null)
                    {
                        // A WndID that differs from the requested id is only logged. The window is
                        // still configured and cached under the requested windowID, so
                        // GetWindow(windowID) returns it.
                        if (window.WndID != windowID)
                        {
                            common.log.error("WindowOutGameFactory.CreateWindow -- Not matched WindowID" + windowResourceName);
                        }
                        // Sounds and the animator come from the registry entry for the requested
                        // id, not from the window's own WndID.
                        window.SetWindowSoundType(WndRegister.GetWindowSound_Open(windowID), WndRegister.GetWindowSound_Close(windowID));
                        window.MakeWindowAnimator(WndRegister.GetWindowOpenAniType(windowID));
                        // Dictionary.Add throws on a duplicate key; here no entry can exist,
                        // because the cache check at the top of the method found none and nothing
                        // yields in between.
                        CachedWindowList.Add(windowID, window);
                        // Deactivated so a new window stays hidden until a caller shows it. A
                        // cache hit returns the object in whatever active state it was last left.
                        window.gameObject.SetActive(false);

                        return window;
                    }
                    else
                    {
                        common.log.error("WindowOutGameFactory.CreateWindow -- Not Found WindowBase Component : " + windowResourceName);
                        return null;
                    }
                }
                else
                {
                    common.log.error("WindowOutGameFactory.CreateWindow -- Could not load a gameobject  : " + windowResourceName);
                    return null;
                }
            }
            else
            {
                common.log.error("WindowOutGameFactory.CreateWindow -- Not Registed Window : " + windowID);
                return null;
            }
        }
    }

    /// <summary>
    /// Coroutine form of CreateWindow that delivers its result through OnCreate instead of a return
    /// value. Each path that ends normally calls OnCreate exactly once: with the window on a cache
    /// hit or on success, and with null on any failure.
    /// </summary>
    public IEnumerator CreateWindowAsync(WindowID windowID, Action<WindowBase> OnCreate)
    {
        // A cache hit calls OnCreate immediately, in the same frame, without yielding at all.
        if (CachedWindowList.ContainsKey(windowID))
        {
            OnCreate(CachedWindowList[windowID]);
            yield break;
        }

        if (WndRegister.HasWindow(windowID))
        {
            string windowResourceName = WndRegister.GetWindowPrefab(windowID);

            // Written only by the loader's callback. If that callback never fires, the variable
            // stays null and the load-error branch runs.
            GameObject windowPrefab = null;

            // Yielding the loader's enumerator suspends this coroutine until the loader finishes,
            // so windowPrefab is read only after the load has completed.
            yield return UIUtility.CreateWindow_OutGame_Async(windowResourceName, (obj) =>
            {
                windowPrefab = obj;
            });

            if (windowPrefab != null)
            {
                // realtimeSinceStartup ignores timeScale, so t1 - t0 measures the wall-clock cost
                // of Instantiate alone.
                float t0 = Time.realtimeSinceStartup;
                GameObject windowObj = GameObject.Instantiate(windowPrefab);
                float t1 = Time.realtimeSinceStartup;

                // The threshold 0.016 seconds is about one frame at 60 frames per second. For
                // example, t0 = 10.000 and t1 = 10.025 give 0.025, which is over the limit and
                // logged as info, while a 0.010 gap is not logged.
                if (t1 - t0 > 0.016f)
                {
                    common.log.info("{0} instantiate time = {1}", windowID, t1 - t0);
                }

                // Resumes on the next frame, so the setup below never runs in the same frame as
                // the instantiation. Until then the clone is not cached, so GetWindow returns null
                // for the id. A second create for the same id started meanwhile would also miss
                // the cache, and one of the two later Add calls would throw on the duplicate key.
                yield return null;

                windowObj.transform.localScale = Vector3.one;

                windowObj.transform.SetParent(WindowCacheRoot.transform, false);
                windowObj.layer = LayerMask.NameToLayer("UI");

                // This path requires WindowOutGame on the root, whereas CreateWindow accepts any
                // WindowBase. WindowOutGame must derive from WindowBase, since it is stored in the
                // WindowBase dictionary below.
                WindowOutGame window = windowObj.GetComponent<WindowOutGame>();

                if (window != null)
                {
                    if (window.WndID != windowID)
                    {
                        common.log.error("WindowOutGameFactory.CreateWindow -- Not matched WindowID" + windowResourceName);
                    }
                    // As in CreateWindow, the sounds and animation come from the registry entry
                    // for windowID, even when WndID differs.
                    window.SetWindowSoundType(WndRegister.GetWindowSound_Open(windowID), WndRegister.GetWindowSound_Close(windowID));
                    window.MakeWindowAnimator(WndRegister.GetWindowOpenAniType(windowID));
                    CachedWindowList.Add(windowID, window);
                    window.gameObject.SetActive(false);

                    // The window is cached and hidden before the callback runs, so OnCreate can
                    // call GetWindow for this id and receive the same object.
                    OnCreate(window);
                    yield break;
                }
                else
                {
                    common.log.error("WindowOutGameFactory.CreateWindow -- Not Found WindowBase Component : " + windowResourceName);
                    // Every failure path hands null to OnCreate, so a callback has to handle null.
                    OnCreate(null);
                    yield break;
                }
            }
            else
            {
                common.log.error("WindowOutGameFactory.CreateWindow -- Could not load a gameobject  : " + windowResourceName);
                OnCreate(null);
                yield break;
            }
        }
        else
        {
            common.log.error("WindowOutGameFactory.CreateWindow -- Not Registed Window : " + windowID);
            OnCreate(null);
            yield break;
        }
    }

    /// <summary>
    /// Passes the ref list to the registry, which fills it with ids bounded by the
    /// BEGINE_OUTGAME_WINDOW and END_OUTGAME_WINDOW markers, then sorts whatever list the registry
    /// leaves in the parameter.
    /// </summary>
    public void GetAllRegistedWindowID_OutGame(ref List<WindowID> AllOutGameWindowIDList)
    {
        WndRegister.GetAllRegistedWindowIDs(ref AllOutGameWindowIDList, WindowID.BEGINE_OUTGAME_WINDOW, WindowID.END_OUTGAME_WINDOW);

        // Sorts ascending by the enum's integer value, so the order follows the WindowID values
        // rather than the order of the Add calls. For example, ids with values 12, 3 and 7 come
        // out as 3, 7, 12.
        AllOutGameWindowIDList.Sort(delegate (WindowID id1, WindowID id2)
        {
            return ((int)id1).CompareTo((int)id2);
        });
    }

    public void GetAllRegistedWindowID_Swipe(ref List<WindowID> AllSwipeWindowIDList)
    {
        // Same as the out-game version, bounded by the swipe markers instead. Whether an id falls
        // in the range depends only on its numeric WindowID value, not on where it is registered
        // below.
        WndRegister.GetAllRegistedWindowIDs(ref AllSwipeWindowIDList, WindowID.BEGINE_SWIPE_WINDOW, WindowID.END_SWIPE_WINDOW);

        AllSwipeWindowIDList.Sort(delegate (WindowID id1, WindowID id2)
        {
            return ((int)id1).CompareTo((int)id2);
        });
    }

    /// <summary>
    /// Each Add binds an id to four things: the prefab resource name handed to UIUtility, the two
    /// sound types later passed to SetWindowSoundType, and the animation type passed to
    /// MakeWindowAnimator. The name string is exactly what the loaders receive, so it must match
    /// the resource name as spelled. An id missing from this list makes both create methods log the
    /// not-registered error.
    /// </summary>
    private void RegistAllWindow()
    {
        // The login screen is registered under BEGIN_OUTGAME_MAIN_WINDOW. These first four main
        // windows use NONE for both sounds and for the open animation.
        WndRegister.Add(WindowID.BEGIN_OUTGAME_MAIN_WINDOW, "UIWindow_MainWindow_Login", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.MAIN_WINDOW_LOADING, "UIWindow_MainWindow_Loading", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.MAIN_WINDOW_CREATE_NICKNAME, "UIWindow_MainWindow_CreateNickName", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.MAIN_WINDOW_CONTROLLER, "UIWindow_MainWindow_Controller", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        // From here the popups pair DEFAULT_POPUP_OPEN and DEFAULT_POPUP_CLOSE with the DEFAULT
        // open animation.
        WndRegister.Add(WindowID.POPUP_WINDOW_MESSAGEBOX, "UIWindow_PopUp_MessageBox", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_GET_MAIL_LIST, "UIWindow_PopUp_MailBox_GetItemList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_CHATTING, "UIWindow_PopUp_Chatting", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_FRIEND_ALL_SEND, "UIWindow_PopUp_Friend_AllSend", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_FRIEND_REQUEST, "UIWindow_PopUp_RequestFriend", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_PROFILE, "UIWindow_PopUp_Profile", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_MISSION_REWARD, "UIWindow_PopUp_MissinReward", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_RANKING_WEEKLY_REWARD_LIST, "UIWindow_PopUp_Ranking_WeeklyRewardList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_RANKING_WEEKLY_REWARD, "UIWindow_PopUp_Ranking_WeeklyReward", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD_LIST, "UIWindow_PopUp_Club_WeeklyRewardList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD, "UIWindow_PopUp_Club_WeeklyReward", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_OPTION, "UIWindow_PopUp_Option", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_OPTION_RESET_ACCOUNT, "UIWindow_PopUp_ResetAccount", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_PARTY_MATCHING, "UIWindow_PopUp_PartyMatching", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_PARTY_MATCHING_REQUEST, "UIWindow_PopUp_PartyMatching_Request", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK, "UIWindow_PopUp_BuyCardPack", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STORE_BUY_CARD_PACK_BONUS, "UIWindow_PopUp_BuyCardPack_BonusGoods", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STORE_BUY_NORMAL, "UIWindow_PopUp_BuyNormal", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STORE_BUY_STAR_CARD, "UIWindow_PopUp_BuyStarcard", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STORE_NOTICE, "UIWindow_PopUp_StoreNotice", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_GACHA, "UIWindow_PopUp_Gacha", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_GACHA_RESULT, "UIWindow_PopUp_GachaResult", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_INDUCE_ACCOUNT_LINK, "UIWindow_PopUp_AccountBenefit", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_INDUCE_GAME_REVIEW, "UIWindow_PopUp_Request_Review", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STARCARD_BACK, "UIWindow_PopUp_StarCardBack", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_GUIDE, "UIWindow_PopUp_Guide", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_COLLECTION_CARD_INFO, "UIWindow_PopUp_CollectionCardInfo", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_OUTGAME_NOTICE, "UIWindow_PopUp_Notice", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_TUTORIAL, "UIWindow_PopUp_Tutorial", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.POPUP_WINDOW_STORE_BUY_ROTATION_PACK, "UIWindow_PopUp_BuyRotationPack", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);

        // The related windows mostly reuse the popup defaults; the few exceptions set both sounds
        // and the animation to NONE.
        WndRegister.Add(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_INFORMATION, "UIWindow_RelatedCardDeck_StarCardInformation", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        // Exception: the matching scheme window uses NONE for both sounds and for the animation.
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_MATCHING_SCHEME, "UIWindow_RelatedWorldTour_MatchingScheme", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_MATCHING_LIST, "UIWindow_RelatedWorldTour_MatchingList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_MATCHING_LOADING, "UIWindow_RelatedWorldTour_MatchingLoading", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_FRIEND, "UIWindow_RelatedWorldTour_Friend", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING_LIST, "UIWindow_RelatedWorldTour_FriendPartyMatchingList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_FREE_MONEY_CHARGE, "UIWindow_RelatedWorldTour_FreeMoneyCharge", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_OFFICE_EDIT, "UIWindow_RelatedWorldTour_OfficeEdit", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_CHARACTER_DEPLOY, "UIWindow_RelatedWorldTour_CharacterDeploy", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_MAIL_BOX, "UIWindow_RelatedWorldTour_MailBox", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_ATTENDANCE, "UIWindow_RelatedWorldTour_Attendance", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_MISSION, "UIWindow_RelatedWorldTour_Mission", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_FRIEND_PARTY_MATCHING, "UIWindow_RelatedWorldTour_FriendPartyMatching", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_RANKING, "UIWindow_RelatedWorldTour_Ranking", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_COLLECTION, "UIWindow_RelatedWorldTour_Collection", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER, "UIWindow_RelatedWorldTour_TutorialChapter", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_R_CARD_OPTION, "UIWindow_RelatedWorldTour_RCardOption", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_CRAFT, "UIWindow_RelatedWorldTour_Craft", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_EVENT_PRODUCT, "UIWindow_RelatedWorldTour_EventProduct", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_POPULARITY_ORDER, "UIWindow_RelatedWorldTour_PopularityOrder", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_CHALLENGE_MODE, "UIWindow_RelatedWorldTour_ChallengeMode", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_WORLDTOUR_CHALLENGE_ADVICE, "UIWindow_RelatedWorldTour_ChallengeAdvice", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_SETEFFECT, "UIWindow_RelatedCardDeck_StarCardSetEffect", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_ASK, "UIWindow_RelatedCardDeck_StarCardPromotionAsk", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_RECONFIRM, "UIWindow_RelatedCardDeck_StarCardPromotionReconfirm", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CARDDECK_WINDOW_STARCARD_PROMOTION_COMPLETION, "UIWindow_RelatedCardDeck_StarCardPromotionCompletion", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PURCHASE, "UIWindow_RelatedCharacter_CharacterPurchase", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_COLLECT, "UIWindow_RelatedCharacter_CharacterCollect", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PREVIEW, "UIWindow_RelatedCharacter_CharacterPreview", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_DICE_PURCHASE, "UIWindow_RelatedCharacter_DicePurchase", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_DICE_COLLECT, "UIWindow_RelatedCharacter_DiceCollect", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_DICE_PREVIEW, "UIWindow_RelatedCharacter_DicePreview", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_ITEM_SUPERVISE, "UIWindow_RelatedCharacter_ItemSupervise", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_ITEM_DETAIL_INFO, "UIWindow_RelatedCharacter_ItemDetailInfo", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_ITEM_UPGRADE, "UIWindow_RelatedCharacter_ItemUpgrade", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CHARACTER_WINDOW_VOICE_PURCHASE, "UIWindow_RelatedCharacter_VoicePurchase", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        // The goods-received window is another exception and uses NONE for its sounds and
        // animation.
        WndRegister.Add(WindowID.RELATED_STORE_WINDOW_GETTING_GOODS, "UIWindow_RelatedStore_Getting_Goods", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO, "UIWindow_RelatedClub_ClubInfo", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_COUNTRY_LIST, "UIWindow_RelatedClub_CountryList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_OPTION, "UIWindow_RelatedClub_Option", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER, "UIWindow_RelatedClub_EditMember", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_MEMBER_LIST, "UIWindow_RelatedClub_MemberList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_MEMBER_POINT_LIST, "UIWindow_RelatedClub_MemberPointList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_ATTEND_REWARD_LIST, "UIWindow_RelatedClub_AttendRewardList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_ATTEND_MEMBER_LIST, "UIWindow_RelatedClub_AttendMemberList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_MESSAGE_LIST, "UIWindow_RelatedClub_MessageList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);
        WndRegister.Add(WindowID.RELATED_CLUB_WINDOW_MARK_LIST, "UIWindow_RelatedClub_ClubMarkList", PlaySound_UI.UISoundType.DEFAULT_POPUP_OPEN, PlaySound_UI.UISoundType.DEFAULT_POPUP_CLOSE, WindowOpenAniType.DEFAULT);


        // Swipe windows use NONE throughout, and GetAllRegistedWindowID_Swipe includes them only
        // if their enum values lie within the swipe markers.
        WndRegister.Add(WindowID.SWIPE_WINDOW_CHARACTER, "UIWindow_Swipe_Character", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.SWIPE_WINDOW_CARDDECK, "UIWindow_Swipe_CardDeck", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.SWIPE_WINDOW_WORLDTOUR, "UIWindow_Swipe_WorldTour", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        // The resource name carries a _new suffix that the id lacks, because the registered
        // string, not the id, decides which asset is loaded.
        WndRegister.Add(WindowID.SWIPE_WINDOW_COMMUNITY, "UIWindow_Swipe_Community_new", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
        WndRegister.Add(WindowID.SWIPE_WINDOW_STORE, "UIWindow_Swipe_Store", PlaySound_UI.UISoundType.NONE, PlaySound_UI.UISoundType.NONE, WindowOpenAniType.NONE);
    }
}
