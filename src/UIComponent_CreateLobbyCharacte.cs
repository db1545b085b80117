/*
 * Owns at most one lobby character group built from charGroupPrefab. Init creates it under the
 * given parent if none exists and passes it the character ID, and Clear destroys it so the next
 * Init builds a fresh one.
 */
using UnityEngine;


public class UIComponent_CreateLobbyCharacte : MonoBehaviour {


  public GameObject charGroupPrefab;

  private UIComponent_LobbyCharacterGroup _charGroup;

  public void Init( int _char_id, Transform _parent )
  {
    CreateCharGroup( _parent );

    if( null != _charGroup )
      _charGroup.Init( _char_id );
  }

  public void Clear()
  {
    DestroyCharGroup();
  }

  #region Create UI
  private void CreateCharGroup( Transform _parent )
  {
    if( null == _charGroup )
    {
      GameObject instance = Instantiate( charGroupPrefab );
      if( null != instance )
      {
        _charGroup = instance.GetComponent<UIComponent_LobbyCharacterGroup>();
        // This SetParent call keeps world position, so the scale is copied from the parent and the
        // position zeroed afterwards.
        _charGroup.transform.SetParent( _parent );
        _charGroup.transform.localScale = _parent.localScale;
        _charGroup.transform.localPosition = Vector3.zero;
      }
    }
  }

  private void DestroyCharGroup()
  {
    if( null != _charGroup )
    {
      _charGroup.Clear();
      Destroy( _charGroup.gameObject );
      _charGroup = null;
    }
  }
  #endregion
}
