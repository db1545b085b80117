using System.Collections.Generic;
using UnityEngine;
using common;
using common.util;


/// <summary>
/// 홈화면에서 사용하는 캐릭터 일러스트 그룹
/// </summary>
public class UIComponent_LobbyCharacterGroup : MonoBehaviour
{
	/// <summary>
	/// 캐릭터 이미지 게임오브젝트
	/// </summary>
	public GameObject LobbyCharacterImagePrefab;

	/// <summary>
	/// Holds one view per character from the game DB; filled only once and emptied only by Clear().
	/// </summary>
	private List<UIComponent_LobbyCharacter> _lobbyCharList = new List<UIComponent_LobbyCharacter>();
	
	/// <summary>
	/// Creates the views on first call, hides all, then shows only the one matching _char_id; an
	/// unknown id leaves every character hidden.
	/// </summary>
	public void Init(int _char_id)
	{
		CreateChar();
		HideCharList();

		// 캐릭터 찾기
        GDS_ClientDefine.GDS_Character db = singleton<GameDB>.instance.FindCharacter(_char_id);
        if( db != null && 0 < _lobbyCharList.Count )
        {
			UIComponent_LobbyCharacter uiComp = _lobbyCharList.Find( data => null != data && data.CharacterID == _char_id );
			if( null != uiComp ) uiComp.gameObject.SetActive(true);
		}
	}

	public void Clear()
	{
		// Nulls each slot after Destroy so nothing keeps a handle to a destroyed object before the
		// list is emptied.
		for (int i = _lobbyCharList.Count, cnt = 0; cnt < i; cnt++)
		{
			if (null != _lobbyCharList[cnt])
			{
				_lobbyCharList[cnt].Clear();
				Destroy(_lobbyCharList[cnt].gameObject);
				_lobbyCharList[cnt] = null;
			}
		}
		_lobbyCharList.Clear();
	}

	private void CreateChar()
	{
		// Views are built once; later Init calls reuse them until Clear() empties the list.
		if (null != _lobbyCharList && 0 < _lobbyCharList.Count) return;
		_lobbyCharList.Clear();

        List<GDS_ClientDefine.GDS_Character> dbCharList = new List<GDS_ClientDefine.GDS_Character>();
        singleton<GameDB>.instance.GetAllCharacter(ref dbCharList);

        for (int i = 0; i < dbCharList.Count; i++)
        {
            GameObject obj = GameObject.Instantiate(LobbyCharacterImagePrefab);
			obj.name = string.Format("LobbyCharacter (Root) -{0}", dbCharList[i].ID); 
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            // worldPositionStays false keeps the scale and position set above relative to this
            // group rather than the world.
            obj.transform.SetParent(this.transform, false);
            UIComponent_LobbyCharacter viewchar = obj.AddComponent<UIComponent_LobbyCharacter>();
			if( null != viewchar)
			{
				// The second argument is the character's index in the DB list.
				viewchar.Init(dbCharList[i].ID, i);
				_lobbyCharList.Add(viewchar);
			}
        }
	}

	/// <summary>
	/// 버튼 회전으로 인해 캐릭터 레이어 순서가 고정된 버그 수정 
	/// 버튼 회전시 캐릭터 상태를 유지한채로 캐릭터 순서가 바뀌어야 하기 때문에 visible 으로 변경
	/// 회전 애니메이션 완료 후 숨김 - UIWindow_LobbyMain OnAnim_EndCarouelMove()
	/// </summary>
	private void HideCharList()
	{
		for (int i = _lobbyCharList.Count, cnt = 0; cnt < i; cnt++)
		{
			if (null != _lobbyCharList[cnt])
			{
				_lobbyCharList[cnt].gameObject.SetActive( false );
			}
		}
	}
}
