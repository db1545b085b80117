/*
 * Ranking group type with an empty body, so all of its behavior comes from
 * RelatedWorldTour_Ranking_Base.
 */
using UnityEngine;
using UnityEngine.UI;

using Protocols;
using common.util;

public class RelatedWorldTour_Ranking_Group : RelatedWorldTour_Ranking_Base
{
    #region Constructor

    #endregion // Constructor

    #region Methods

    #endregion // Methods
}
