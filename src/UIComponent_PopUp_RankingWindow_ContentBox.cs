/*
 * A ranking window content box. Awake links its child components through the UILinker base.
 * CreateComponent instantiates the prefab, keeps the prefab's own scale, attaches the copy under
 * the given parent and returns its component.
 */
using UnityEngine;

[AddComponentMenu("RenneRa/UIComponent/PopUpWindow_RankingWindow/RankingContentBox")]
public class UIComponent_PopUp_RankingWindow_ContentBox : UILinker 
{
    //------------------------------------------------------------------------------------

    private void Awake()
    {
        // Links children at startup so later lookups by name can find them.
        LinkAllComponent();
    }

    //------------------------------------------------------------------------------------

    public void SetRanking()
    {

    }

    //------------------------------------------------------------------------------------

    public static UIComponent_PopUp_RankingWindow_ContentBox CreateComponent(Transform parent)
    {
        GameObject prefab_object = UIUtility.CreateComponent_OutGame("UIComponent_PopUp_RankingWindow_ContentBox");

        GameObject temp_object = Object.Instantiate(prefab_object);
        // The copy takes the prefab's own scale.
        temp_object.transform.localScale = prefab_object.transform.localScale;

        // 부모 설정
        temp_object.transform.localPosition = Vector3.zero;
        // worldPositionStays is false, so the position and scale set above stay local to the new
        // parent.
        temp_object.transform.SetParent(parent,false);

        return temp_object.GetComponent<UIComponent_PopUp_RankingWindow_ContentBox>();
    }

    //------------------------------------------------------------------------------------
}
