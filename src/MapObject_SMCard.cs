/*
 * Handles a pointer click on the card object by opening the held card's information window for the
 * local player. This happens only once the game has started and that player holds a card with a
 * positive ID.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MapObject_SMCard : MonoBehaviour, IPointerClickHandler {

    public void OnPointerClick(PointerEventData eventData)
    {
        OnSMCardTouched();
    }

    private void OnSMCardTouched()
    {
        int sm_id = 0;
        if (AbstractGlobalInstance<GameManager>.Get().IsGameStarted && AbstractGlobalInstance<GamePlayerManager>.Get().GetMe() != null)
        {
            sm_id = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().HoldSMCard;
        }
		
        if(sm_id > 0){
            AbstractGlobalInstance<GameUI>.Get().ShowInformationWindow_HoldSMCard(sm_id);
        }
    }
}
