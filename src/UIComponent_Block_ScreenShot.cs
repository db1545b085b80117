/*
 * Shows a screenshot of one map block: SetBlock hands the block ID and a callback to the
 * GameMapManager, and when that callback delivers the texture it is wrapped in a sprite and put
 * into the linked "BlockImage" slot. CreateComponent instantiates the prefab under a given parent.
 */
using UnityEngine;

[AddComponentMenu( "RenneRa/UIComponent/BlockScreenShot" )]
public class UIComponent_Block_ScreenShot : UILinker
{
    void Awake()
    {
        LinkAllComponent();
    }
    //
    public void SetBlock(int blockID)
    {
        AbstractGlobalInstance<GameMapManager>.Get().AddBlockID(blockID, CompleteBlockPicture);
    }
    //
    void CompleteBlockPicture(Texture texture)
    {
        Texture2D myTexture = texture as Texture2D;
        Rect rect = new Rect(0, 0, myTexture.width, myTexture.height);
        // The sprite spans the whole texture, with its pivot at the bottom-left corner
        // (Vector2.zero).
        Sprite newSprite = Sprite.Create(myTexture, rect, Vector2.zero);

        Helper_Linker.SetSprite(this, "BlockImage", newSprite);
    }
    //
    public static UIComponent_Block_ScreenShot CreateComponent(Transform parent)
    {
        GameObject baseObject = UIUtility.CreateComponent_Ingame("UIComponent_Block_ScreenShot");
        GameObject resultObject = MonoBehaviour.Instantiate(baseObject);
		resultObject.transform.localScale = baseObject.transform.localScale;
        resultObject.transform.localPosition = Vector3.zero;
        // Passing false keeps the local scale and position just set instead of recomputing them
        // against the parent.
        resultObject.transform.SetParent(parent, false);
        //
        return resultObject.GetComponent<UIComponent_Block_ScreenShot>();
    }
}
