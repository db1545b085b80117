/*
 * Decides which prompt popup, if any, to queue when the game asks for one: an account-link nudge
 * for guest players, or a request to review the game. Guest play is tracked in GameOption by
 * StartedInGame, which raises a play counter and stamps the time, and the account-link popup fires
 * after enough plays or enough days, then resets both. The review popup depends on a review flag
 * kept both in GameOption and on the server. Queuing it clears the local flag and sends a
 * write_review request, whose reply updates the lobby's account data.
 */
using System;
using System.Collections.Generic;
using RenneRa.Window;

public static class GameInduce
{
    static Action<common.net.msg.web.response.header> sf = null;

    /// <summary>
    /// When HSP is not in use, every player counts as a guest, so StartedInGame always counts plays
    /// and the account-link check can fire.
    /// </summary>
    static bool isGuest
    {
        get
        {
            if (true == HSPMgr.useHSP)
                return !HSPMgr.Instance.IsPlatformLogin();

            // PC Test
            return true;
        }
    }


    public static bool ShowInduceUI(ref List<WindowID> _ref_popup_list)
    {
        // Without a live web session nothing is queued, the list is left untouched and false is
        // returned.
        if (false == Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.IsAliveSession())
            return false;

        // Account link is tried first and short-circuits, so at most one popup is added per call;
        // a review can only be queued on a call where the link check fails.
        if (ShowInduceUI_AccountLink(ref _ref_popup_list))
            return true;
        if (ShowInduceUI_Review(ref _ref_popup_list))
            return true;

        return false;
    }

    public static void StartedInGame()
    {
        if (false == isGuest)
            return;

        GameOption.GuestPlayCount += 1;
        GameOption.LastDateGuestPlay = DateTime.Now;
    }


    private static bool ShowInduceUI_AccountLink(ref List<WindowID> _ref_popup_list)
    {
        if (false == IsShow_AccountLink())
            return false;

        _ref_popup_list.Add(WindowID.POPUP_WINDOW_INDUCE_ACCOUNT_LINK);
        // Resetting the counter and the date restarts both the play-count rule and the day rule,
        // so the popup stays hidden until one of them is met again.
        GameOption.GuestPlayCount = 0;
        GameOption.LastDateGuestPlay = DateTime.Now;
        return true;
    }

    private static bool ShowInduceUI_Review(ref List<WindowID> _ref_popup_list)
    {
        if (false == IsShow_Review())
            return false;

        _ref_popup_list.Add(WindowID.POPUP_WINDOW_INDUCE_GAME_REVIEW);
        // The flag is cleared and the server told at queue time, so the review popup counts as
        // shown however the player then closes it.
        ShownReview();
        return true;
    }

    private static bool NeedReview()
    {
        int need_review = -1;

        bool if_local_review_state = GameOption.NeedReviwe;

        LobbyManager lm = AbstractGlobalInstance<LobbyManager>.Get();
        if (null != lm)
        {
            ClientLobbyStatus slm = lm.LobbyStatus;
            if (null != slm)
                need_review = slm.GetNeedReview();
        }

        // need_review stays -1 when the lobby or its status is missing, and then the local flag
        // decides alone. A positive server value clears the local flag. A server 0 with the local
        // flag already false re-sends write_review through ShownReview. For example, server 0 with
        // local true returns true.
        if (0 < need_review)
        {
            // 서버에서 WRITE_REVIEW == 1
            GameOption.NeedReviwe = false;
            return false;
        }
        else if (0 == need_review && false == if_local_review_state)
        {
            // 서버에서 WRITE_REVIEW == 0
            ShownReview();
            return false;
        }

        return GameOption.NeedReviwe;
    }

    private static void ShownReview()
    {
        // Cleared before the request is sent, so the flag is false whatever the request's outcome.
        GameOption.NeedReviwe = false;

        common.net.msg.web.request.write_review req = new common.net.msg.web.request.write_review();
        Network.Web.Client.HttpProtocolManager.GetInstance().Request(req, OnShownReview);
    }
    private static void OnShownReview(common.net.msg.web.response.header _response)
    {
        common.net.msg.web.response.write_review res = _response as common.net.msg.web.response.write_review;
        // A value other than 1 is only logged; the account info below is still applied to the
        // lobby status.
        if (1 != res.account_info.WRITE_REVIEW)
        {
            UnityEngine.Debug.LogErrorFormat("OnShownReview() Invalid Account.WRITE_REVIEW. recieved = {0}", res.account_info.WRITE_REVIEW);
        }

        LobbyManager lm = AbstractGlobalInstance<LobbyManager>.Get();
        if (null != lm)
        {
            ClientLobbyStatus slm = lm.LobbyStatus;
            if (null != slm)
                slm.SetAccount(res.account_info);
        }
    }

    /// <summary>
    /// This method and GoGameDownloadPage open the same store page.
    /// </summary>
    public static void GoGameReviewPage()
    {
        string url = string.Empty;
        url = "https://play.google.com/store/apps/details?id=com.example.worldtour";

        if (false == string.IsNullOrEmpty(url))
            UnityEngine.Application.OpenURL(url);
    }

    public static void GoGameDownloadPage()
    {
        string url = string.Empty;
        url = "https://play.google.com/store/apps/details?id=com.example.worldtour";

        if (false == string.IsNullOrEmpty(url))
            UnityEngine.Application.OpenURL(url);
    }


    static bool IsShow_AccountLink()
    {
        if (false == isGuest)
            return false;

        int during_day = common.util.singleton<common.GameDB>.instance.FindConstance("Account_Link_Popup_Retry");
        // A missing or non-positive retry constant is treated as one day.
        if(during_day <= 0)
            during_day = 1;

        DateTime last = GameOption.LastDateGuestPlay;
        DateTime now = DateTime.Now;

        // Example: with 3 days and a last stamp on day 1 at 10:00, the popup can show from day 4
        // at 10:00. StartedInGame restamps the date on every guest game, so the days count from
        // the latest game start or popup.
        DateTime max = last.AddDays(during_day);
        if (now >= max)
            return true;

        int guest_play_count = GameOption.GuestPlayCount;
        int max_play_count = common.util.singleton<common.GameDB>.instance.FindConstance("Account_Link_Popup");
        // Either rule alone is enough; the play-count constant is used as is, with no clamping.
        if (guest_play_count >= max_play_count)
            return true;

        return false;
    }
    static bool IsShow_Review()
    {
        if (false == NeedReview())
            return false;

        LobbyManager lm = AbstractGlobalInstance<LobbyManager>.Get();
        if (null == lm)
            return false;

        ClientLobbyStatus slm = lm.LobbyStatus;
        if (null == slm)
            return false;

        int win_count = slm.GetWinCount();
        int first_win_count = common.util.singleton<common.GameDB>.instance.FindConstance("GameReview_Popup_First_WinCount");
        int retry_win_count = common.util.singleton<common.GameDB>.instance.FindConstance("GameReview_Popup_ReTry_WinCount");
        // Example with a first count of 3 and a retry count of 5: 3 wins shows the popup, then 8
        // and 13 (gaps of 5 and 10), while 4 to 7 do not.
        if (win_count == first_win_count)
            return true;

        win_count -= first_win_count;
        if (0 == win_count % retry_win_count)
            return true;

        return false;
    }
}
