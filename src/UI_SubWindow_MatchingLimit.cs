/*
 * A notice sub-window whose confirm button only closes it. CreateSubWindow instantiates its prefab
 * under the given parent at local position zero and returns it already active.
 */
using UnityEngine;

public class UI_SubWindow_MatchingLimit : SubWindowBase
{
    private void Awake()
    {
    }

    public void OnBtnClicked_Confirm()
    {
        CloseSubWindow();
    }

    public static UI_SubWindow_MatchingLimit CreateSubWindow(Transform parent)
    {
        var prefabObj = UIUtility.CreateWindow_OutGame("UISubWindow_MatchingLimit");
        var instance = UnityEngine.Object.Instantiate(prefabObj);

        instance.transform.localScale = prefabObj.transform.localScale;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.SetParent(parent, false);
        instance.SetActive(true);

        return instance.GetComponent<UI_SubWindow_MatchingLimit>();
    }
}
