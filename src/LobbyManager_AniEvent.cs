/*
 * Keeps two lists of callbacks and runs them by position when animation events call in, so
 * handlers must be registered before those events fire. Null entries are skipped, and an index
 * past the list's end throws.
 */
using common.def;
public class LobbyManager_AniEvent : AbstractGlobalInstance<LobbyManager_AniEvent> {

    /// <summary>
    /// Each handler's index is its registration order, and later calls append after earlier ones.
    /// </summary>
    private System.Collections.Generic.List<CallbackEmpty> OnEventHandlers_Empty = new System.Collections.Generic.List<CallbackEmpty> ();
    private System.Collections.Generic.List<CallbackInt> OnEventHandlers_Int = new System.Collections.Generic.List<CallbackInt> ();

    public LobbyManager_AniEvent() {}

    /// 无参数的事件。
    public void SetEventHandler_Empty(params CallbackEmpty[] _args) { 

        // For example, registering (a, b) and then (c) puts a at index 0, b at 1 and c at 2.
        for (int i = 0, len = _args.Length; i < len; ++i) { 
            OnEventHandlers_Empty.Add (_args [i]); 
        }

    }
    public void OnAnimEvent_Empty(int index) { 

        if (OnEventHandlers_Empty [index] != null)
            OnEventHandlers_Empty [index] ();
    }

    /// Int参数的事件。
    public void SetEventHandler_Int(params CallbackInt[] _args) { 
        
        for (int i = 0, len = _args.Length; i < len; ++i) { 
            OnEventHandlers_Int.Add (_args [i]); 
        }

    }

    /// <summary>
    /// This uses slot 0, and the methods below use slots 1 to 3, so that many Int handlers must be
    /// registered first.
    /// </summary>
    public void OnAnimEvent_Int_Zeroth(int value) {
        
        if (OnEventHandlers_Int [0] != null)
            OnEventHandlers_Int [0] (value);
    }

    public void OnAnimEvent_Int_First(int value) {

        if (OnEventHandlers_Int [1] != null)
            OnEventHandlers_Int [1] (value);
    }

    public void OnAnimEvent_Int_Second(int value) {

        if (OnEventHandlers_Int [2] != null)
            OnEventHandlers_Int [2] (value);
    }

    public void OnAnimEvent_Int_Third(int value) {

        if (OnEventHandlers_Int [3] != null)
            OnEventHandlers_Int [3] (value);
    }
    
}
