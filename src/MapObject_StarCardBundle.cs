/*
 * On a pointer click, opens the held star card information UI, but only if the local player exists
 * and holds at least one star card.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using common.dto.game;
using common.logic.game;

public class MapObject_StarCardBundle : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        OnStarCardTouched();
    }

    private void OnStarCardTouched()
    {
        GamePlayer me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();

        if (null != me && me.GetHoldStarCardCount() > 0 ){
            AbstractGlobalInstance<GameUI>.Get().InformationUI_ShowHoldStarCard();
        }
    }
}
