using UnityEngine;

/// <summary>
/// Star card choice for a take-over; it works as the hosting one, from its own prefab.
/// </summary>
public class UI_SubWindow_SelectTakeOverStarCard : UI_SubWindow_SelectHostStarCard
{
    public static new UI_SubWindow_SelectTakeOverStarCard CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectTakeOverStarCard");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectTakeOverStarCard Component = instance_go.GetComponent<UI_SubWindow_SelectTakeOverStarCard>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
