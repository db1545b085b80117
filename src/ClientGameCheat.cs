/*
 * Base type for named text commands. The constructor stores the name in upper case beside a usage
 * example. Subclasses override ExecuteCMD; the base version only logs an error and returns false.
 */
using UnityEngine;

public class ClientGameCheat
{
    public ClientGameCheat( string cmd_name, string cmd_example )
    {
        Name = cmd_name.ToUpper();
        Example = cmd_example;
    }

    public string Name { get; protected set; }
    public string Example { get; protected set; }

    public virtual bool ExecuteCMD( string ParamStr )
    {
        common.log.error( "Check !! BaseCall.." );
        return false;
    }

    protected string[] SplitParams( string ParamStr )
    {
        char[] seperator = { ' ', ',', '.', ':', '\t' };
        // Splits on space, comma, period, colon and tab. Adjacent separators produce empty
        // entries, so "1,,2" gives three items.
        return ParamStr.Split( seperator );
    }
}
