/*
 * Keeps a static, program-wide list of chat nicknames to exclude. AddExcludeList skips null or
 * empty names, names already in the list and the player's own account nickname. HasExcludeBy
 * answers with an exact, case-sensitive match. Init and ClearExcludeList both empty the list.
 */
using System.Collections.Generic;

public static class ChatExcludeUserList
{
    private static List<string> _excludeList = new List<string>();

    public static void Init()
    {
        ClearExcludeList();
    }

    public static void ClearExcludeList()
    {
        _excludeList.Clear();
    }

    public static void AddExcludeList(string _nick_name)
    {
        if (string.IsNullOrEmpty(_nick_name))
        {
            return;
        }

        if (_excludeList.Contains(_nick_name))
        {
            return;
        }

        // The own-name check returns false when the lobby manager, its status or the account
        // nickname is missing, so in that state the player's own name can still be added.
        if (IsMyNickName(_nick_name))
        {
            return;
        }

        _excludeList.Add(_nick_name);
    }

    public static bool HasExcludeBy(string _nick_name)
    {
        if (string.IsNullOrEmpty(_nick_name))
        {
            return false;
        }
        return _excludeList.Contains(_nick_name);
    }

    private static bool IsMyNickName(string _nick_name)
    {
        LobbyManager lobbyMgr = AbstractGlobalInstance<LobbyManager>.Get();
        if (null == lobbyMgr)
        {
            return false;
        }

        ClientLobbyStatus lobbyStatus = lobbyMgr.LobbyStatus;
        if (null == lobbyStatus)
        {
            return false;
        }

        string userNickName = lobbyStatus.GetAccountNickName();
        if (string.IsNullOrEmpty(userNickName))
        {
            return false;
        }
        return userNickName.Equals(_nick_name);
    }
}
