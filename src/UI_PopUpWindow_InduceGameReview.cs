/*
 * Auto popup whose ShowReview action sends the player to the game review page.
 */
using UnityEngine;
using common.dto.web;

public class UI_PopUpWindow_InduceGameReview : UI_AutoPopupWindow_Base {

    public UI_PopUpWindow_InduceGameReview()
        : base(RenneRa.Window.WindowID.POPUP_WINDOW_INDUCE_GAME_REVIEW) {

    }

    public void ShowReview() {
        GameInduce.GoGameReviewPage();
    }
}
