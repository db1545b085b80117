/*
 * Builds and drives the dice for one board. The static factory loads and instantiates two animator
 * prefabs, one for two dice and one for a single die, under the given parent. It sets both up with
 * the model name from the dice record found for DiceID. SetThrowLocation stores a corner that
 * Roll_Double and Roll_Single then pass to their animator. HideDice hides and force-stops
 * whichever animators exist and are currently active.
 */
using UnityEngine;
using protocol.game;
using GameRule;
using common;
using common.def;

/// <summary>
/// White or Blue Dice
/// </summary>
public class GameDice
{
	protected GameDiceAnimator_Double DiceAnimator_Double;
    protected GameDiceAnimator_Single DiceAnimator_Single;

	public enum ThrowLocation
	{
		LT,RT,LB,RB
	}

	/// <summary>
	/// Starts at LB, so a roll before any SetThrowLocation call throws from that corner.
	/// </summary>
	protected ThrowLocation _ThrowLoc = ThrowLocation.LB;

	/// <summary>
	/// Maps the four matching board corners one to one; any other position falls back to LB.
	/// </summary>
	public void SetThrowLocation(GameDefine.BoardPosition loc)
	{
		if(loc == GameDefine.BoardPosition.LB){
			_ThrowLoc = ThrowLocation.LB;
		}else if(loc == GameDefine.BoardPosition.LT){
			_ThrowLoc = ThrowLocation.LT;
		}else if(loc == GameDefine.BoardPosition.RB){
			_ThrowLoc = ThrowLocation.RB;
		}else if(loc == GameDefine.BoardPosition.RT){
			_ThrowLoc = ThrowLocation.RT;
		}else{
			_ThrowLoc = ThrowLocation.LB;
		}
	}

	public void Roll_Double(int DiceNo1, int DiceNo2, CallbackEmpty OnComplete)
	{
		DiceAnimator_Double.Roll(_ThrowLoc, DiceNo1 , DiceNo2,OnComplete);
	}

    public void Roll_Single(int DiceNo1, CallbackEmpty OnComplete)
    {
        DiceAnimator_Single.Roll(_ThrowLoc, DiceNo1, OnComplete);
    }

	public void HideDice()
	{
		// The null checks matter because a setup method returns without assigning its animator
		// when the prefab fails to load.
		if(null != DiceAnimator_Double && DiceAnimator_Double.gameObject.activeSelf == true)
		{
			DiceAnimator_Double.ShowDice(false);
			DiceAnimator_Double.StopDice();
		}

        if (null != DiceAnimator_Single && DiceAnimator_Single.gameObject.activeSelf == true)
        {
            DiceAnimator_Single.ShowDice(false);
            DiceAnimator_Single.StopDice();
        }
    }

    // Property
    public GDS_ClientDefine.GDS_Dice DB { get; protected set; }

    private void SetupDice_Double(string DiceName,int DiceID, Transform parent)
    {
        // DB is assigned before the prefab check, so it is set even when the animator setup fails.
        DB = GameDB.instance.FindDice(DiceID);

		GameObject preafab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.DICE_PREFAB, "DiceAnimator_Double");

        if (null == preafab)
        {
            log.error("GameDice.SetupDice ---- Not Found DiceAnimator prefab");
            return;
        }

        GameObject GO = GameObject.Instantiate(preafab);
        DiceAnimator_Double = GO.GetComponent<GameDiceAnimator_Double>();
        DiceAnimator_Double.InitDiceModel(DB.ModelName);

        // Passing false keeps the prefab's local position and rotation relative to the parent, not
        // its world placement.
        DiceAnimator_Double.transform.SetParent(parent, false);
    }

    private void SetupDice_Single(string DiceName, int DiceID, Transform parent)
    {
        DB = GameDB.instance.FindDice(DiceID);

		GameObject preafab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.DICE_PREFAB, "DiceAnimator_Single");

        if (null == preafab)
        {
            log.error("GameDice.SetupDice ---- Not Found DiceAnimator prefab");
            return;
        }

        GameObject GO = GameObject.Instantiate(preafab);
        DiceAnimator_Single = GO.GetComponent<GameDiceAnimator_Single>();
        DiceAnimator_Single.InitDiceModel(DB.ModelName);

        DiceAnimator_Single.transform.SetParent(parent, false);
    }

    /// <summary>
    /// factory
    /// </summary>
    public static GameDice CreateGameDice(string DiceModleName, int DiceID, Transform parent)
    {
		// Both setups look up the same DiceID, so the second assignment of DB repeats the same
		// record.
		GameDice newGD = new GameDice();

        newGD.SetupDice_Double(DiceModleName, DiceID, parent);
        newGD.SetupDice_Single(DiceModleName, DiceID, parent);

        return newGD;
    }
}
