/*
 * Holds the console commands in a dictionary keyed by upper-case name and runs them by name. The
 * constructor fills the registry from the web message manager's command list. Each entry with a
 * non-empty command word is wrapped in ClientGameCheat_Web. Stored names are upper-cased by
 * ClientGameCheat, and incoming names are upper-cased before lookup, so matching ignores case.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClientGameCheatManager
{
    protected Dictionary<string, ClientGameCheat>   AllCheatCommand = new Dictionary<string, ClientGameCheat>();

    //------------------------------------------------------
    public ClientGameCheatManager()
    {
        RegistAllCommand();
    }

    //------------------------------------------------------
    public bool ExecuteCommand( string cmdname, string cmdparam )
    {
        bool executed = false;
        // An unknown name returns false without logging anything. Otherwise the result is whatever
        // that command's ExecuteCMD reports.
        ClientGameCheat cheat = FindCommand( cmdname.ToUpper() );
        if ( null != cheat )
            executed = cheat.ExecuteCMD( cmdparam );

        return executed;
    }

    /// <summary>
    /// Appends to both caller lists in the same dictionary order, so index i of each list belongs
    /// to the same command. Existing contents of the lists are kept.
    /// </summary>
    public void GetAllCheatList( ref List<string> AllCheatCommands, ref List<string> AllCheatExamples )
    {
        foreach ( ClientGameCheat cheat in AllCheatCommand.Values )
        {
            AllCheatCommands.Add( cheat.Name );
            AllCheatExamples.Add( cheat.Example );
        }
    }

    //------------------------------------------------------
    private void RegistAllCommand()
    {
        // The web test commands the message registry lists (m_cheat_list); an entry it has no
        // command word for is left out.
        common.net.msg.web.manager web_manager = new common.net.msg.web.manager();
        web_manager.message_mapping();
        foreach ( common.net.msg.web.cheat_manager cheat in web_manager.m_cheat_list )
        {
            if ( false == string.IsNullOrEmpty( cheat.cmd ) )
                RegistCommand( new ClientGameCheat_Web( cheat ) );
        }
    }

    private void RegistCommand( ClientGameCheat cheat )
    {
        // A later command with the same upper-cased name is dropped, so the first one registered
        // wins.
        if ( null == FindCommand( cheat.Name ) )
            AllCheatCommand.Add( cheat.Name, cheat );
    }

    private ClientGameCheat FindCommand(string CmdName)
    {
        if ( true == AllCheatCommand.ContainsKey(CmdName) )
            return AllCheatCommand[CmdName];

        return null;
    }
}
