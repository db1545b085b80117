/*
 * Shows the back of the special card held by the player at board position BPos. Once the game has
 * started, each Update resolves that player, then compares the player's HoldSMCard with the cached
 * id. The sprite is reloaded only when that id changes. A non-positive id hides the sprite and its
 * outline. A positive id looks up the card type and loads a back sprite named by type plus a side
 * suffix.
 */
using UnityEngine;

public class PlayerCardSetter_SMCard : MonoBehaviour {
    public GameDefine.BoardPosition BPos;

    protected GamePlayer player;
    /// <summary>
    /// Starts at 0, so the ChangeCard call in Awake takes the hide path until a positive id
    /// arrives.
    /// </summary>
    protected int view_card_db_id;
    protected SpriteRenderer sprite_renderer;
    protected SpriteRenderer outline_renderer;

    // ---------------------------
    // - Unity
    // ---------------------------
    private void Awake() {
        sprite_renderer = GetComponent<SpriteRenderer>();
        // The Outline child is optional; every later toggle of outline_renderer checks it for
        // null.
        Transform _tr_outline = transform.FindChild("Outline");
        if (_tr_outline != null) {
            outline_renderer = _tr_outline.GetComponent<SpriteRenderer>();
        }
        ChangeCard(view_card_db_id);
    }
    private void Update() {
        CheckAndChangeCard();
    }

    private void CheckAndChangeCard()
    {
        if (!AbstractGlobalInstance<GameManager>.Get().IsGameStarted) return;

        // The player is found on one frame and compared from the next. The lookup repeats every
        // frame while it returns null.
        if (player == null) {
            player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayerByBoardPos(BPos);
        } else {
            int _toolCardID = player.HoldSMCard;
            if (_toolCardID != view_card_db_id) {
                view_card_db_id = _toolCardID;
                ChangeCard(view_card_db_id);
            }
        }
    }

    private void ChangeCard(int card_db_id) {
        SetSMCardBackSprite(card_db_id);
    }

    private void SetSMCardBackSprite(int SMCardID)
    {
        if (SMCardID > 0) {
            sprite_renderer.enabled = true;
            if (outline_renderer != null) {
                outline_renderer.enabled = true;
            }

            GDS_ClientDefine.GDS_SMCard _gds = common.util.singleton<common.GameDB>.instance.FindSMCard(SMCardID);
            GDE_SMCardType _smType = _gds.CardType;

            string card_back_name = string.Empty;
            // Any other card type leaves the base name empty, so only the direction suffix is
            // loaded as the sprite name.
            if(_smType == GDE_SMCardType.GDE_SMCARD_CEO)             card_back_name = "SMCard_block_CEO";
            else if (_smType == GDE_SMCardType.GDE_SMCARD_Lucky) card_back_name = "SMCard_block_Lucky";
            else if (_smType == GDE_SMCardType.GDE_SMCARD_Unlucky)   card_back_name = "SMCard_block_UnLucky";

            // For example, a CEO card for a player at RT becomes "SMCard_block_CEO_R".
            card_back_name += GetSpriteDirection();
            sprite_renderer.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>
                                                (ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, card_back_name);
        } else {
            sprite_renderer.enabled = false;
            if (outline_renderer != null) {
                outline_renderer.enabled = false;
            }
        }
    }

    /// <summary>
    /// RT and LB map to "_R", and every other position maps to "_L". This is reached only with a
    /// positive id, which comes from a resolved player.
    /// </summary>
    string GetSpriteDirection()
    {
        if (player.BoardPos == GameDefine.BoardPosition.RT ||
           player.BoardPos == GameDefine.BoardPosition.LB)
            return "_R";
        else
            return "_L";
    }
}
