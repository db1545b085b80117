/*
 * Keeps the player's owned dice (OwnedDiceList) and the full dice catalog (AllDiceList from
 * GameDB), and answers lookup, upgrade and purchase questions from them. Owned entries carry two
 * ids: DICE_UID for the owned instance and DICE_ID for the catalog row. Login and relogin
 * responses replace the owned list through SetOwnedDiceList, which then calls InitClient_Dice.
 * Later changes are merged by DICE_ID through AddDice, RenewalDice and RenewalDiceList. Upgrade
 * checks find the owned dice by DICE_UID, its catalog row by DICE_ID, and the price row by the
 * catalog's UpgradePrice group and the current level.
 */
using System.Collections.Generic;
using common.dto.web;
using GDS_ClientDefine;
using Singleton.Component;
using UnityEngine;
using common.net.msg.web.response;

public partial class ClientLobbyStatus
{
    /// <summary>
    /// Each login response type (normal, dev and relogin) has its own overload, and all of them
    /// replace the owned list the same way.
    /// </summary>
    private void SetData_Dice(account_login response)
    {
        SetOwnedDiceList(response.dice_list);
    }

    private void SetData_Dice(account_login_dev response)
    {
        SetOwnedDiceList(response.dice_list);
    }

    private void SetData_Dice(account_relogin response)
    {
        SetOwnedDiceList(response.dice_list);
    }

    /// <summary>
    /// Fills AllDiceList by reference from GameDB. GetAllDiceList and GetNotOwnedDiceList read
    /// whatever this call last stored.
    /// </summary>
    public void SetAllDiceList()
    {
		common.util.singleton<common.GameDB>.instance.GetAllDice( ref AllDiceList );
    }

    /// <summary>
    /// Returns the cached list itself, so changes made by a caller alter the catalog cache.
    /// </summary>
    public List<GDS_Dice> GetAllDiceList()
    {
        return AllDiceList;
    }

    /// <summary>
    /// Clears the list and copies in the elements, so the caller's list object is not kept but the
    /// DICE objects are shared. AddRange throws on a null list. InitClient_Dice runs only after the
    /// new contents are in place.
    /// </summary>
    public void SetOwnedDiceList(List<DICE> List)
    {
        OwnedDiceList.Clear();

        OwnedDiceList.AddRange(List);

        InitClient_Dice();
    }

    public List<DICE> GetOwnedDiceList()
    {
        return OwnedDiceList;
    }

    /// <summary>
    /// Copies the catalog and walks it backwards, so RemoveAt never shifts an entry that has not
    /// been visited yet. For example, catalog IDs [1,2,3] with owned DICE_IDs [2] give [1,3]. The
    /// cost grows with catalog size times owned count.
    /// </summary>
    public List<GDS_Dice> GetNotOwnedDiceList()
    {
        List<GDS_Dice> notOwnedDiceList = new List<GDS_Dice>(AllDiceList);

        for (int i = notOwnedDiceList.Count - 1; i >= 0; i--)
        {
            for (int j = 0; j < OwnedDiceList.Count; j++)
            {
                if (notOwnedDiceList[i].ID == OwnedDiceList[j].DICE_ID)
                {
                    notOwnedDiceList.RemoveAt(i);
                    break;
                }
            }
        }

        return notOwnedDiceList;
    }

    /// <summary>
    /// Returns the first owned dice whose ISUSE_DICE is 1, or null when none is marked in use.
    /// </summary>
    public DICE GetInUseDice()
    {
        int dice_count	= OwnedDiceList.Count;
        for (int i = 0; i < dice_count; ++i)
        {
            if (OwnedDiceList[i].ISUSE_DICE == 1)
            {
                return OwnedDiceList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the dice by instance uid exactly as FindDiceByDiceUID does, returning the first match
    /// or null.
    /// </summary>
    public DICE GetToUseDice(long DiceUID)
    {
        int dice_count	= OwnedDiceList.Count;
        for(int i = 0; i < dice_count; ++i )
        {
            if (OwnedDiceList[i].DICE_UID == DiceUID)
            {
                return OwnedDiceList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Matches the catalog id and returns the first owned entry with it, or null when none has it.
    /// </summary>
    public DICE FindDiceByDiceID(long DiceID)
    {
        int dice_count	= OwnedDiceList.Count;
        for (int i = 0; i < dice_count; ++i )
        {
            if (OwnedDiceList[i].DICE_ID == DiceID)
            {
                return OwnedDiceList[i];
            }
        }

        return null;
    }

    public DICE FindDiceByDiceUID(long DiceUID)
    {
        int dice_count	= OwnedDiceList.Count;
        for(int i = 0; i < dice_count; ++i )
        {
            if (OwnedDiceList[i].DICE_UID == DiceUID)
            {
                return OwnedDiceList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// True when any owned entry has this catalog id.
    /// </summary>
    public bool HasOwnedDice(long DiceID)
    {
        return (null != FindDiceByDiceID(DiceID));
    }

    /// <summary>
    /// Null items and ITEM_ID of 0 or below are ignored. There is no duplicate check, so the same
    /// item can be appended twice.
    /// </summary>
    public void AddItem(CHARACTER_ITEM Item)
    {
        if (null == Item
            || 0 >= Item.ITEM_ID)
        {
            return;
        }

        OwnedItemList.Add(Item);
    }

    /// <summary>
    /// Null dice and DICE_ID of 0 or below are ignored. An entry with the same DICE_ID is replaced
    /// in place, otherwise the dice is appended, so the list keeps at most one entry per catalog id
    /// added this way.
    /// </summary>
    public void AddDice(DICE Dice)
    {
        if (null == Dice
            || 0 >= Dice.DICE_ID)
        {
            return;
        }

        for (int i = 0, count = OwnedDiceList.Count; i < count; ++i)
        {
            if (OwnedDiceList[i].DICE_ID == Dice.DICE_ID)
            {
                OwnedDiceList[i] = Dice;

                return;
            }
        }

        OwnedDiceList.Add(Dice);
    }

    /// <summary>
    /// Replaces an entry only when one with the same DICE_ID exists; an unknown dice is dropped,
    /// not added.
    /// </summary>
    public void RenewalDice(DICE Dice)
    {
        for (int i = 0, count = OwnedDiceList.Count; i < count; ++i)
        {
            if(OwnedDiceList[i].DICE_ID == Dice.DICE_ID)
            {
                OwnedDiceList[i] = Dice;

                return;
            }
        }
    }

    /// <summary>
    /// Merges each incoming dice by DICE_ID, replacing matches and appending the rest; an empty
    /// list returns at once. For example, owned [A(id 1)] merged with [A'(id 1), B(id 2)] becomes
    /// [A', B].
    /// </summary>
    public void RenewalDiceList(List<DICE> DiceList)
    {
        if (0 >= DiceList.Count)
        {
            return;
        }

        bool isExistVarList = false;

        for (int i = 0; i < DiceList.Count; ++i)
        {
            isExistVarList = false;

            for (int j = 0; j < OwnedDiceList.Count; ++j)
            {
                if (DiceList[i].DICE_ID == OwnedDiceList[j].DICE_ID)
                {
                    isExistVarList = true;

                    OwnedDiceList[j] = DiceList[i];

                    break;
                }
            }

            if (false == isExistVarList)
            {
                OwnedDiceList.Add(DiceList[i]);
            }
        }
    }

    public bool IsOwnedDice(long DiceUID)
    {
        DICE dice = FindDiceByDiceUID(DiceUID);
        if (null != dice)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Resolves the dice by uid and returns false when it is not owned.
    /// </summary>
    public bool IsUsingDice(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                return (1 == dice.ISUSE_DICE);
            }
        }

        return false;
    }

    /// <summary>
    /// True only when the dice is owned, its catalog row exists and that row's BonusAbility is not
    /// GDE_ABT_None.
    /// </summary>
    public bool IsBonusAbilityDice(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                GDS_Dice DBDice = common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);
                if (null != DBDice)
                {
                    return (GDE_AbilityType.GDE_ABT_None != DBDice.BonusAbility);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns 0 for a dice that is not owned.
    /// </summary>
    public int GetDiceLevel(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                return dice.LEV;
            }
        }

        return 0;
    }

    /// <summary>
    /// When both the owned dice and its catalog row exist, this is the exact complement of
    /// IsDiceAnUpgradebleCondition. When either is missing, both return false.
    /// </summary>
    public bool IsMaxLevelDice(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                GDS_Dice DBDice = common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);
                if (null != DBDice)
                {
                    return (dice.LEV >= DBDice.UpgradeMax);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The dice must be below its UpgradeMax and the account gold must cover the price for its
    /// current level.
    /// </summary>
    public bool IsUpgradeEnabledDice(long DiceUID)
    {
        if (IsDiceAnUpgradebleCondition(DiceUID)
            && IsDiceAnUpgradebleMoney(DiceUID))
        {
            return true;
        }

        return false;
    }

    public bool IsDiceAnUpgradebleCondition(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                GDS_Dice DBDice = common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);
                if (null != DBDice)
                {
                    return (DBDice.UpgradeMax > dice.LEV);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The price row is keyed by the catalog's UpgradePrice group and the current level. For
    /// example, 500 gold against a 400 price gives true; a missing row gives false.
    /// </summary>
    public bool IsDiceAnUpgradebleMoney(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                GDS_Dice DBDice = common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);
                if (null != DBDice)
                {
                    GDS_DiceUpgradePrice upgradePrice = common.util.singleton<common.GameDB>.instance.FindDiceUpgradePrice(DBDice.UpgradePrice, dice.LEV);
                    if (null != upgradePrice)
                    {
                        return (GetAccountGold() >= upgradePrice.UpgradePrice);
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns 0 both when the dice is not owned and when no price row exists, so a 0 result cannot
    /// be told apart from a free upgrade.
    /// </summary>
    public int GetDiceUpgradeCost(long DiceUID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                GDS_Dice DBDice = common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);
                if (null != DBDice)
                {
                    GDS_DiceUpgradePrice upgradePrice = common.util.singleton<common.GameDB>.instance.FindDiceUpgradePrice(DBDice.UpgradePrice, dice.LEV);
                    if (null != upgradePrice)
                    {
                        return upgradePrice.UpgradePrice;
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// For an owned uid, the catalog row comes from the owned dice's DICE_ID and the DiceID
    /// argument is ignored. Otherwise DiceID is looked up directly.
    /// </summary>
    public GDS_Dice GetDBDice(long DiceUID, int DiceID)
    {
        if (IsOwnedDice(DiceUID))
        {
            DICE dice = FindDiceByDiceUID(DiceUID);
            if (null != dice)
            {
                return common.util.singleton<common.GameDB>.instance.FindDice(dice.DICE_ID);
            }
        }
        else
        {
            return common.util.singleton<common.GameDB>.instance.FindDice(DiceID);
        }

        return null;
    }

	//----------------------------------------------------------------------
	// content functions
	// checking item purchase condition
	public bool IsPurchaseDice(int DiceID)
	{
		// Dia prices are compared with the account cash sum and gold prices with account gold,
		// both read through the global LobbyManager's LobbyStatus. Any other price type, or an
		// unknown dice id, gives false.
		GDS_Dice dice = common.util.singleton<common.GameDB>.instance.FindDice( DiceID );
		if(dice == null)
		{
			return false;
		}
		
		if( dice.PriceType == GDE_PriceType.GDE_PT_Dia )
		{
			if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum() >= dice.Price )
				return true;
		}
		else if (dice.PriceType == GDE_PriceType.GDE_PT_Gold)
		{
			if( AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= dice.Price )
				return true;
		}

        return false;
	}

    /// <summary>
    /// Same comparison, with the price type and amount given directly instead of read from the
    /// catalog.
    /// </summary>
    public bool IsPurchaseDice(GDE_PriceType PriceType, long Price)
    {
        if (GDE_PriceType.GDE_PT_Dia == PriceType)
        {
            if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountCashSum() >= Price)
            {
                return true;
            }
        }
        else if (GDE_PriceType.GDE_PT_Gold == PriceType)
        {
            if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGold() >= Price)
            {
                return true;
            }
        }

        return false;
    }
}
