using UnityEngine;

/// <summary>
/// Mark over the token of the player whose turn it is, in that player's team colour.
/// </summary>
public class GamePlayerTurnMark : MonoBehaviour
{
    public void SetTeamColor(GDE_TeamColor TC)
    {
        // true includes inactive children, so the colour is set even while the mark is hidden.
        GamePlayerChangeTeamColor[] setters = GetComponentsInChildren<GamePlayerChangeTeamColor>(true);
        for (int i = 0; i < setters.Length; ++i)
        {
            setters[i].SetTeamColor(TC);
        }
    }

    public void StartAni()
    {
        // Showing and hiding is just activating the object.
        gameObject.SetActive(true);
    }

    public void EndAni()
    {
        gameObject.SetActive(false);
    }

    public static GamePlayerTurnMark CreateTurnMark(Transform trParent)
    {
        GameObject prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.CHARACTER_PREFAB, "PlayerTurnMark");
        GameObject clone = GameObject.Instantiate(prefab);
        // SetParent with false keeps local values, so the clone keeps scale one under any parent.
        clone.transform.localScale = Vector3.one;
        clone.transform.SetParent(trParent, false);

        return clone.GetComponent<GamePlayerTurnMark>();
    }
}
