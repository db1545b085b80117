/*
 * Window registered under the RELATED_WORLDTOUR_POPULARITY_ORDER id, with SetWindowData as the
 * entry point for setting up its contents.
 */
using Singleton.Data;
using UnityEngine;
using UnityEngine.UI;


public class UI_Window_RelatedWorldTour_PopularityOrder : UI_Window_RelatedWorldTour 
{

    public UI_Window_RelatedWorldTour_PopularityOrder() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_POPULARITY_ORDER, true){}
    

    #region SetData

    public void SetWindowData()
    {
        SetupComponent();
    }

    #endregion

    #region SetInfo
    //----------------------------------------------------------------
    private void SetupComponent()
    {

    }
    #endregion

}
