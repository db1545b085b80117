/*
 * Base component whose two overridable hooks do nothing by default.
 */
using UnityEngine;

public class SwipeWindowBase : MonoBehaviour
{
    #region Virtual Function
    public virtual void ReceiveServerData()
    {
    }

    public virtual void RefreshStatusValue()
    {
    }

    #endregion
}
