/*
 * Fills one ranking row from a ranking_user record. Init first records whether the category is
 * Club, and the setters read that flag. Club rows show a club rank image and a club mark and
 * format the score with commas. Other rows show a user grade icon and a simpler money format. Rank
 * change arrows appear only in the All category. Clicking the row opens club info for club rows
 * and a profile request otherwise, both using itemID, which Init takes from account_uid.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa;
using Singleton.Data;

public class UIComponent_RelatedWorldTour_RankingSlot : ScrollListItem
{
    public GameObject upObj;
    public GameObject downObj;

    public Text polyText;

    /// <summary>
    /// Must be set first in Init, because SetScroe, SetClubMark, SetClubRankImage and
    /// OnBtnClick_Info read it.
    /// </summary>
    bool _isCategoryClub;

    public void Init(Client_RankingData.RankingCategoryType _category_type, common.dto.ranking_user _data)
    {
        _isCategoryClub = Client_RankingData.RankingCategoryType.Club == _category_type;

        // 데이터 세팅
        itemID = _data.account_uid;

        // UI 세팅
        // 랭킹 변동
        SetUpDownText(_category_type, _data.fluctuation);
        // 랭킹
        SetRank(_data.rank);
        // 플레이어 이름
        SetName(_data.nickname);
        // 플레이어 스코어
        SetScroe(_data.score);
        // 플레이어 국적
        SetCountry(_data.mcc);
        // 클럽이 아닐 때, 유저 계급
        SetGrade(_category_type, _data.poly);
        // 클럽 일 때, 마크
        SetClubMark(_data.optional);
        // 클럽 랭킹 이미지
        SetClubRankImage(_data.rank);
    }

    void SetClubRankImage(int _rank)
    {
        // on/off
        Helper_UI.SetActive(this.GetImage("ClubRank_Image"), _isCategoryClub);
        
        // sprite
        if(_isCategoryClub)
            this.SetSprite("ClubRank_Image", UIUtility.LoadSprite_ClubGrade(_rank));
    }

    void SetClubMark(int _mark_id)
    {
        // on/off
        Helper_UI.SetActive(this.GetImage("Club_Mark_Image"), _isCategoryClub);

        // sprite
        if(_isCategoryClub)
            this.SetSprite("Club_Mark_Image", UIUtility.LoadSprite_ClubMark(_mark_id));
    }

    void SetRank(int _rank)
    {
        // A rank of 0 or below shows "-". A positive rank is passed with its number to the
        // LOBBY_RANKING_RANK localization.
        string strRank =  0 < _rank  ?  SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_RANK", _rank.ToString())  :  "-";

        this.SetText("Ranking_Num_Text", strRank);
    }

    void SetName(string _nick_name)
    {
        this.SetText("Ranking_Name_Text", _nick_name);
    }

    void SetScroe(long _score)
    {
        if (null != polyText)
        {
            // Club scores use the comma format and all other categories the simple money format.
            polyText.text = _isCategoryClub ?  UIUtility.Util_MakeMoneyString_InsertComma(_score) :   UIUtility.Util_MakeMoneyString_Simple(_score);
        }
    }

    void SetCountry(short _mcc)
    {
        GDS_ClientDefine.GDS_Country countryData = common.util.singleton<common.GameDB>.instance.FindCountry(_mcc);
        // A country code that GameDB cannot find hides the flag image.
        if (null != countryData)
        {
            Helper_UI.SetActive(this.GetImage("National_Flag_Image"), true);
            Sprite sprIcon = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, countryData.FlagImage);
            this.SetSprite("National_Flag_Image", sprIcon);
        }
        else
        {
            Helper_UI.SetActive(this.GetImage("National_Flag_Image"), false);
        }
    }

    void SetGrade(Client_RankingData.RankingCategoryType _category_type, long _poly)
    {
        // Any category other than Club counts as a user row.
        bool isUser = Client_RankingData.RankingCategoryType.Club != _category_type;
        Helper_UI.SetActive(this.GetImage("Grade_Image"), isUser);

        if (isUser)
        {
            GDS_ClientDefine.GDS_UserGrade gdsData = common.util.singleton<common.GameDB>.instance.FindUserGrase(_poly);
            // If GameDB finds no grade for this value, the image stays active with whatever sprite
            // it already had.
            if (null != gdsData)
            {
                this.SetSprite("Grade_Image", UIUtility.LoadSprite_UserGrade(gdsData.UserGrade));
            }
        }
    }

    void SetUpDownText(Client_RankingData.RankingCategoryType _category_type, int _fluctuation)
    {
        // Both arrows are hidden first, so only the branch below can show one.
        Helper_UI.SetActive(upObj, false);
        Helper_UI.SetActive(downObj, false);

        if (Client_RankingData.RankingCategoryType.All == _category_type)
        {
            if (0 < _fluctuation)
            {
                Helper_UI.SetActive(upObj, true);
                this.SetText("Ranking_Up_Num_Text", _fluctuation.ToString());
            }
            else if (_fluctuation < 0)
            {
                Helper_UI.SetActive(downObj, true);
                // A fall shows its size, so -3 displays 3 under the down arrow. A change of 0
                // shows neither arrow.
                this.SetText("Ranking_Down_Num_Text", Mathf.Abs(_fluctuation).ToString());
            }
        }
    }

    public void OnBtnClick_Info()
    {
        // An ID of 0 or less does nothing.
        if (0 >= itemID)
            return;

        if (_isCategoryClub)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubInfo(itemID);
        }
        else
        {
            UI_PopupWindow_Profile.RequestUserInfo(itemID, RenneRa.Window.WindowID.RELATED_WORLDTOUR_RANKING);
        }
    }
}
