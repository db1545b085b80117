/*
 * Shows the card back of the star card in slot HoldCardIndex of the player at BoardPos. Once the
 * game has started, each Update resolves the player and then compares the slot's card id with the
 * cached one. The sprite is reloaded only on change. Visibility depends on whether GameDB finds a
 * star card for the id. The sprite name comes from the player's chosen card-back set plus a side
 * suffix.
 */
using UnityEngine;

public class PlayerCardSetter_StarCard : MonoBehaviour {

    public int HoldCardIndex;
    public GameDefine.BoardPosition BoardPos;

    protected GamePlayer Player;
    /// <summary>
    /// Starts at 0 and is applied once in Awake before any player is known.
    /// </summary>
    protected int ViewStarCardID;
    protected SpriteRenderer Sprite;

    // --------------------------
    // - Unity
    // --------------------------
    void Awake() {
        Sprite = GetComponent<SpriteRenderer>();
        ChangeCard(ViewStarCardID);
    }
    void Update() {
        CheckAndChangeCard();
    }

    private void CheckAndChangeCard()
    {
        if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted) return;

        if (null == Player) {
            Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayerByBoardPos(BoardPos);
        } else {
            // The slot index comes from the inspector field; only a changed id triggers a reload.
            int _holdStarCardDBID = Player.GetHoldStarcard_DBID_ByHoldIndex(HoldCardIndex);
            if (_holdStarCardDBID != ViewStarCardID) {
                ViewStarCardID = _holdStarCardDBID;
                ChangeCard(ViewStarCardID);
            }
        }
    }

    private void ChangeCard(int starcardID)
    {
        SetStarCardBackSprite(starcardID);
    }

    /// <summary>
    /// A null lookup result, for an id with no star card, hides the sprite instead of loading one.
    /// </summary>
    private void SetStarCardBackSprite(int starcardUID)
    {
        GDS_ClientDefine.GDS_StarCard _gds = common.util.singleton<common.GameDB>.instance.FindStarCard(starcardUID);
        if (_gds != null) {
            Sprite.enabled = true;

            string _c = GetCardBackSpriteName(_gds.CardType);
            _c += GetSpriteDirection();
            Sprite.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>
                            (ResourceMgr.ResType.MAP_OBJ_CARD_BACK, _c);
        } 
        else {
            Sprite.enabled = false;
        }
    }

    /// <summary>
    /// Black cards use the back set's BlackCardBack value and all other types use StarCardBack.
    /// Both are prefixed with "StarCard_Back_", and the caller appends "_R" or "_L".
    /// </summary>
    string GetCardBackSpriteName(GDE_StarCardType starcardType)
    {
        GDS_ClientDefine.GDS_StarCardBack _backId = common.util.singleton<common.GameDB>.instance.FindStarCardBack(Player.GetStarCardBackID());
        if (starcardType == GDE_StarCardType.GDE_SCT_BlackCard)
            return "StarCard_Back_" + _backId.BlackCardBack;
        else
            return "StarCard_Back_" + _backId.StarCardBack;
    }

    /// <summary>
    /// Same side mapping as the special-card setter: RT and LB give "_R", and all others give "_L".
    /// </summary>
    string GetSpriteDirection()
    {
        if (Player.BoardPos == GameDefine.BoardPosition.RT ||
           Player.BoardPos == GameDefine.BoardPosition.LB)
            return "_R";
        else
            return "_L";
    }
}
