/*
 * Fills one player slot on the ready-game screen from a user_info record. It loads the slot
 * background from the team colour and the character art from the game database. It also sets the
 * level computed from account experience, the name, the country flag looked up by mcc_code and a
 * localized win-streak line.
 */
using UIAni;
using UnityEngine;
using UnityEngine.UI;
using common;
using common.dto.game;
using common.util;
using util = common.util;

public class UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot : UILinker
{
    public UIComponent_GameStep_ReadyGame_ShowAllPlayer_PlayerSlot() { }
    void Awake()
    {
        base.LinkAllComponent();
    }

    public void SetupUserInfo(user_info userinfo)
    {
        // Links again here so the named lookups work even when this is called before Awake has run
        // on the object.
        LinkAllComponent();

        Sprite colorBg = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, GetTeamColorSpriteName(userinfo.team_color));
        Helper_Linker.SetSprite(this, "BG", colorBg);

        GDS_ClientDefine.GDS_Character dbCharacter = util.singleton<common.GameDB>.instance.FindCharacter(userinfo.character_id);
        Sprite charTokenSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_CHARACTER, dbCharacter.FullbodyImgName);
        Helper_Linker.SetSprite(this, "Token_Chr", charTokenSprite);

        // Level comes from the database's experience curve, not from a stored field.
        int usingLv = util.singleton<common.GameDB>.instance.CalculateAccountLv(userinfo.account_exp);
        string lv = string.Format("Lv.{0}", usingLv);
        Helper_Linker.SetText(this, "Lv", lv);
        Helper_Linker.SetText(this, "Name", userinfo.name);


        GDS_ClientDefine.GDS_Country db = util.singleton<common.GameDB>.instance.FindCountry(userinfo.mcc_code);
        Sprite nationTokenSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, db.FlagImage);
        Helper_Linker.SetSprite(this, "National_Flag", nationTokenSprite);

        // The localized streak text gets win_count plus one as its argument.
        string winningStreak = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_READYGAME_WINNINGSTREAK", (userinfo.win_count + 1).ToString());
        Helper_Linker.SetText(this, "WinCount", winningStreak);
    }

    private string GetTeamColorSpriteName(GDE_TeamColor TC)
    {
        // The enum value is shifted down by one to index the suffix table, so a team colour of 1
        // picks entry 0; the suffix is then appended to the fixed background prefix.
        var spriteName = GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC - 1);
        return "Ingame_Bg_PlayerList02" + spriteName;
    }
}
