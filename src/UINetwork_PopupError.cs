/*
 * Holds references for a popup: its root, a UILinker, a retry button and a retry callback.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class UINetwork_PopupError : AbstractGlobalInstance<UINetwork_PopupError>
{
    protected Transform _Root = null;
    protected UILinker _UILinker = null;
    protected CallbackEmpty _OnRetry = null;
    protected Button _BtnRetry = null;
}
