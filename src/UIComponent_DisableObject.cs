/*
 * Shows each listed object while the Button is not interactable and hides it otherwise, skipping
 * null entries; with no Button on this object, SetDisable does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_DisableObject : MonoBehaviour {

  public GameObject[] DisableArray;

  private Button _button;

  void Awake()
  {
    if( null == _button )
      _button = GetComponent<Button>();
  }

  public void SetDisable()
  {
    if( null == _button )
      return;

    int len = DisableArray.Length;
    for( int i = 0; i < len; i++ )
    {
      if( null == DisableArray[i] )
        continue;

      SetDisable( DisableArray[i] );
    }
  }

  void SetDisable( GameObject _obj )
  {
    if( null != _obj )
    {
      bool bTemp = ( _button.interactable ) ? false : true;

      if( bTemp != _obj.activeSelf )
        _obj.SetActive( bTemp );
    }
  }
}
