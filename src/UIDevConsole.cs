/*
 * Runs a cheat console on the topmost canvas, created only for accounts allowed to cheat. Awake
 * finds the child widgets, hides the console, registers the client cheat manager's commands and
 * sets OnGetCommand_Cheat as the handler. Text entered through OnEnterCheat goes to
 * ExecuteCommandInternal, which matches it against registered names by case-insensitive prefix,
 * passes the uppercased name and the rest of the text to the handler, and echoes the line in
 * green, or in red when nothing matches. The handler runs the command on the client or forwards it
 * to the game server, and opening and closing are also reported to the server while connected.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

//
// 간단 치트용 콘솔
//
public class UIDevConsole : AbstractGlobalInstance<UIDevConsole>
{
    public delegate void OnGetCommand(string cmd, string Params);

    protected Transform ChatWindow = null;
    protected Transform ChatBoxContent = null;
    protected GameObject goPrefabChatBoxText = null;
    protected InputField CheatInput = null;
    /// <summary>
    /// Only one listener is kept; AddListener_OnGetCommand replaces any earlier one.
    /// </summary>
    protected OnGetCommand OnGetCmd = null;
    protected class CmdInfo
    {
        public string Name;
        public string Example;
        public CmdInfo(string name, string example)
        {
            this.Name = name;
            this.Example = example;
        }
    }

    private List<CmdInfo> consoleCommands = new List<CmdInfo>();
    protected ClientGameCheatManager CheatManager = new ClientGameCheatManager();
    /// <summary>
    /// Defaults to false, so if no lobby has been seen the console is never created.
    /// </summary>
    static bool UseCheatKey = false;

    void Awake()
    {
        ChatWindow = transform.FindChild("ChatWindow");
        ChatBoxContent = transform.FindChild("ChatWindow/Viewport/Contents");
        goPrefabChatBoxText = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.USE_RESDIR_BEGIN, "DevConsole_ChatBox_Text");
        CheatInput = transform.FindChild("InputField").GetComponent<InputField>();

        // Closing here hides the window and input, and also sends a close message if the game
        // server is already connected.
        this.Close();

        // The client's cheat commands join the console; a typed command runs as one of them, or
        // else goes to the game server.
        List<string> cmds = new List<string>(), examples = new List<string>();
        // The two lists are read by the same index, so examples must hold at least as many entries
        // as cmds.
        CheatManager.GetAllCheatList(ref cmds, ref examples);
        for (int i = 0; i < cmds.Count; ++i)
            AddCommand(cmds[i], examples[i]);
        AddListener_OnGetCommand(OnGetCommand_Cheat);
    }

    //채팅창
    public void AddConsoleMessage(string Msg, UnityEngine.Color color)
    {
        // Each message adds a new Text object under the content; nothing in this class removes
        // earlier ones.
        GameObject ChatText = GameObject.Instantiate(goPrefabChatBoxText);
        Text ChatTxt = ChatText.GetComponent<Text>();
        ChatTxt.text = Msg;
        ChatTxt.color = color;
        ChatText.transform.SetParent(ChatBoxContent);
        ChatText.transform.localScale = Vector3.one;
    }

    //커맨드 입력
    public void OnEnterCheat(string cheatline)
    {
        ExecuteCommand(cheatline);
        CheatInput.Select();//입력창 계속 열려있게
        CheatInput.text = string.Empty;//입력창 초기화
    }

    #region Open&Cllose

    public void ToggleOpenClose()
    {
        if (this.IsOpen)
        {
            this.Close();
        }
        else
        {
            this.Open();
        }
    }

    public bool IsOpen{ get; protected set; }

    private void Open()
    {
        ChatWindow.gameObject.SetActive(true);
        CheatInput.gameObject.SetActive(true);
        this.IsOpen = true;
        SendToGameServer(common.protocol.message_id.c2g_req_cheat_open, new common.protocol.c2g.req_cheat_open { user_id = SceneSharedData.Instance.MyID });
    }

    private void Close()
    {
        ChatWindow.gameObject.SetActive(false);
        CheatInput.gameObject.SetActive(false);
        this.IsOpen = false;
        SendToGameServer(common.protocol.message_id.c2g_req_cheat_close, new common.protocol.c2g.req_cheat_close { user_id = SceneSharedData.Instance.MyID });
    }

    #endregion

    //채팅창 인스턴스
    public static void CreateInstance()
    {
        if (false == IsUseCheatKey())
            return;

        // Creation is skipped when a console instance already exists.
        if (null == AbstractGlobalInstance<UIDevConsole>.Get())
        {
			Transform parent = MostTopWindowRoot.CheckAndCreateMostTopWindowCanvas();

            GameObject UIDevConsolePrefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.USE_RESDIR_BEGIN, "DevConsole");
            GameObject DevConsoleInstance = GameObject.Instantiate<GameObject>(UIDevConsolePrefab);
            DevConsoleInstance.transform.localPosition = Vector3.zero;
            // With worldPositionStays false, the zero local position set before parenting is kept
            // relative to the canvas.
            DevConsoleInstance.transform.SetParent(parent, false);
            DevConsoleInstance.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Only an admin account (ISADMIN) has the cheat console. The game scene has no lobby, so there
    /// the answer the lobby's account gave last holds.
    /// </summary>
    static bool IsUseCheatKey()
    {
        LobbyManager lobby = AbstractGlobalInstance<LobbyManager>.Get();
        if (null != lobby)
            UseCheatKey = lobby.LobbyStatus.IsUseCheatKey();
        return UseCheatKey;
    }

    void OnGetCommand_Cheat(string cmd, string Params)
    {
        // True means the client ran the command; otherwise the command name and its parameters go
        // to the game server.
        if (CheatManager.ExecuteCommand(cmd, Params))
            return;

        SendToGameServer(common.protocol.message_id.c2g_req_cheat_addcmd,
            new common.protocol.c2g.req_cheat_addcmd { user_id = SceneSharedData.Instance.MyID, cmd = cmd, parameters = Params });
    }

    /// <summary>
    /// The console's opening, closing and commands reach the game server while a match is connected.
    /// </summary>
    static void SendToGameServer(common.protocol.message_id msg_id, object msg)
    {
        // When no game handler exists or it is not connected, the message is dropped without an
        // error.
        if (Singleton.Component.SingletonComponent<Network.Game.GameHandler>.IsValid()
            && Singleton.Component.SingletonComponent<Network.Game.GameHandler>.Instance.connected)
            Singleton.Component.SingletonComponent<Network.Game.GameHandler>.Instance.try_send(msg_id, msg);
    }

    public void AddListener_OnGetCommand(OnGetCommand listener_getcommand)
    {
        OnGetCmd = listener_getcommand;
    }

    private void ExecuteCommand(string command)
    {
        ExecuteCommandInternal(command);
    }

    private void ExecuteCommand(string command, string args)
    {
        ExecuteCommandInternal(command + " " + args);
    }

    private void ExecuteCommandInternal(string command)
    {
        for (int i = 0; i < consoleCommands.Count; i++)
        {
            // Example: with "GOLD" registered, input "gold 100" matches, the handler gets "GOLD"
            // and Substring(4 + 1) gives "100"; input "gold" gives an empty parameter string. The
            // first registered name that is a prefix wins.
            if (command.ToUpper().StartsWith(consoleCommands[i].Name.ToUpper()))
            {
                // OnGetCmd is set in Awake, so commands can run only after Awake.
                OnGetCmd(consoleCommands[i].Name.ToUpper(), command.Substring(consoleCommands[i].Name.Length + (command.Contains(" ") ? 1 : 0)));
                AddConsoleMessage(command, Color.green);
                return;
            }
        }
        AddConsoleMessage(string.Format("Not Command : {0}", command), Color.red);
    }

    public void AddCommand(string cmd_name, string cmd_example)
    {
        // Names are compared case-insensitively, so "gold" after "GOLD" is ignored and the first
        // example stays.
        if (!CommandExists(cmd_name))
        {
            consoleCommands.Add(new CmdInfo(cmd_name, cmd_example));
        }
    }

    private bool CommandExists(string commandName)
    {
        foreach (CmdInfo cmd in consoleCommands)
        {
            if (cmd.Name.ToUpper() == commandName.ToUpper())
                return true;
        }
        return false;
    }

    private void RemoveCommand(string commandName)
    {
        foreach (CmdInfo cmd in consoleCommands)
        {
            if (cmd.Name == commandName)
            {
                consoleCommands.Remove(cmd);
                break;
            }
        }
    }

}
