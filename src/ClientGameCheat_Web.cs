using UnityEngine;
using common.net.msg.web;
using request = common.net.msg.web.request;

/// <summary>
/// A web test command of the message registry (e.g. "CreateGold delta_gold"): its parameters fill
/// the request its number names, which goes to the web server through HttpProtocolManager; the
/// answer is shown in the console.
/// </summary>
public class ClientGameCheat_Web : ClientGameCheat
{
    /// <summary>
    /// Chooses which request MakeRequest builds. It is copied from the registry entry given to the
    /// constructor.
    /// </summary>
    protected cheat_num Num;

    public ClientGameCheat_Web( cheat_manager cheat )
        : base( cheat.cmd, cheat.example )
    {
        Num = cheat.num;
    }

    /// <summary>
    /// A missing or non-numeric parameter sends nothing, shows the usage and reports failure.
    /// </summary>
    public override bool ExecuteCMD( string ParamStr )
    {
        request.header req = null;
        try
        {
            // The catch covers three cases: a parameter that is not a number (FormatException),
            // one that does not fit its type (OverflowException, e.g. "300" for a byte level), and
            // one that is missing (IndexOutOfRangeException). In each case req stays null.
            req = MakeRequest( SplitParams( ParamStr ) );
        }
        catch ( System.Exception e ) when ( e is System.FormatException || e is System.OverflowException || e is System.IndexOutOfRangeException )
        {
        }

        // Null also comes from a number MakeRequest has no case for, so such a command shows only
        // its usage.
        if ( null == req )
        {
            ShowMessage( "Usage : " + Example, Color.red );
            return false;
        }

        // True means the request was handed over. The server's answer comes later, through one of
        // the two callbacks, and the failure callback shows the returned code.
        Network.Web.Client.HttpProtocolManager.GetInstance().Request( req,
            response => ShowMessage( Name + " : " + result.success, Color.green ),
            ( code, response ) => ShowMessage( Name + " : " + code, Color.red ) );
        return true;
    }

    protected request.header MakeRequest( string[] p )
    {
        switch ( Num )
        {
        case cheat_num.reset_starcard:      return new request.cheat_reset_starcard( int.Parse( p[0] ) );
        case cheat_num.reset_all_starcard:  return new request.cheat_reset_all_starcard();
        case cheat_num.create_starcard:     return new request.cheat_create_starcard( int.Parse( p[0] ), int.Parse( p[1] ) );
        case cheat_num.clear_starcard:      return new request.cheat_clear_starcard( int.Parse( p[0] ) );
        case cheat_num.create_gold:         return new request.cheat_create_gold( long.Parse( p[0] ) );
        case cheat_num.create_dia:          return new request.cheat_create_dia( int.Parse( p[0] ) );
        case cheat_num.create_poly:         return new request.cheat_create_poly( long.Parse( p[0] ) );
        case cheat_num.clear_all_money:     return new request.cheat_clear_wallet();
        case cheat_num.char_level_up:       return new request.cheat_char_level_up( byte.Parse( p[0] ) );
        case cheat_num.account_level_up:    return new request.cheat_account_level_up( byte.Parse( p[0] ) );
        // Both values are read as numbers; the grade is cast from its int to GDE_ItemGrade.
        case cheat_num.create_item:         return new request.cheat_create_item { item_id = int.Parse( p[0] ), grade = (GDE_ItemGrade)int.Parse( p[1] ) };
        // The second argument is always 1; the command supplies only the product id.
        case cheat_num.buy_product:         return new request.buy_random_starcard( int.Parse( p[0] ), 1 );
        case cheat_num.add_stat:            return new request.cheat_add_stat( (GDE_Mission_Stat)int.Parse( p[0] ), long.Parse( p[1] ) );
        case cheat_num.reset_mission:       return new request.cheat_reset_mission();
        }
        return null;
    }

    /// <summary>
    /// Without a dev console the message is dropped.
    /// </summary>
    protected static void ShowMessage( string Msg, Color color )
    {
        UIDevConsole console = AbstractGlobalInstance<UIDevConsole>.Get();
        if ( null != console )
            console.AddConsoleMessage( Msg, color );
    }
}
