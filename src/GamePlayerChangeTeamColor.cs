/*
 * Base class for team-colour changers, with empty virtual methods.
 */
using UnityEngine;

public class GamePlayerChangeTeamColor : MonoBehaviour
{
    public virtual void SetTeamColor( GDE_TeamColor TC )
    {

    }
    public virtual void SetColorDown(bool bSet)
    {

    }
}
