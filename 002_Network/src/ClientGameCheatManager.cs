using UnityEngine;
using System.Collections.Generic;

public class ClientGameCheatManager
{
    /// <summary>
    /// Keyed by the upper-cased command name; the first command registered under a name wins.
    /// </summary>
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

        return executed;
    }

    public void GetAllCheatList( ref List<string> AllCheatCommands, ref List<string> AllCheatExamples )
    {
    }

    //------------------------------------------------------
    private void RegistAllCommand()
    {
    }

    private void RegistCommand( ClientGameCheat cheat )
    {
        // A name already present is ignored instead of making Dictionary.Add throw.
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
