/*
 * Fills a player-selection entry with a player's name and character face, and builds new entries
 * from the in-game prefab under a given parent. SetPlayer stops early when the player or the
 * character record is missing. As a result the name can be shown with no face updated.
 */
using Singleton.Data;
using System;
using UnityEngine;

[AddComponentMenu("RenneRa/UIComponent/GameOperation_TransferConcertHallWindow/SelectPlayer")]
public class UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer : UILinker
{
	public UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer()
	{
	}

	private void Awake()
	{
		base.LinkAllComponent();
	}

	public void SetPlayer(long playerID)
	{
		GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(playerID);
		if (null == player)
		{
			return;
		}
		Helper_Linker.SetText(this, "Name", player.Name);
		GDS_ClientDefine.GDS_Character gds_Character = common.util.singleton<common.GameDB>.instance.FindCharacter(player.CharacterID);
		if (gds_Character == null)
		{
			return;
		}
		// The tag table is zero-based while TeamColor is offset by one, so a TeamColor of 2 reads
		// the tag at index 1.
		string teamColorTag = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)player.TeamColor - 1);
		// The face sprite name is the character's icon name followed directly by the team-colour
		// tag.
		string spriteName = string.Format("{0}{1}", gds_Character.IconName, teamColorTag);
		Sprite sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.CHARACTER_ICON, spriteName);
		Helper_Linker.SetSprite(this, "Face", sprite);
	}

	public static UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer CreateComponent(Transform parent)
	{
		string ingameComponentName = "UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer";
		GameObject original = UIUtility.CreateComponent_Ingame(ingameComponentName);
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
		// Scale and position are copied from the prefab before parenting with worldPositionStays
		// false. This keeps the prefab's local scale under the new parent.
		gameObject.transform.localScale = original.transform.localScale;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.SetParent(parent, false);
		return gameObject.GetComponent<UIComponent_GameOperation_TransferConcertHallWindow_SelectPlayer>();
	}
}
