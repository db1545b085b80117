/*
 * Shows a pair of dice in the lobby looping an idle clip. CreatePowerUpEffect plays the upgrade
 * clip once and starts a 1.5-second countdown; when Update sees it drop below zero, the idle loop
 * is restored.
 */
using GameRule;
using UnityEngine;

/// <summary>
/// 로비에서 주사위 애니메이션을 제어하는 class
/// </summary>
public class GameDiceAnimator_Double_Lobby : MonoBehaviour
{
	private Animation _Anim;

    // 주사위 2개
    private GameDiceHolder[] _DiceHolder = new GameDiceHolder[2];

	private bool IsCreateEffect = false;
    /// <summary>
    /// Positive only while an upgrade clip is counting down; Update ignores it otherwise.
    /// </summary>
    private float EffectLifeTime = 0;

    private void Awake()
    {
        _Anim = GetComponent<Animation>();
    }

    public void Update()
    {
        if (EffectLifeTime > 0)
        {
            EffectLifeTime -= Time.deltaTime;

            if (EffectLifeTime < 0)
            {
                DeletePowerUpEffect();
            }
        }
    }

    public void InitDiceModel(string diceprefabname)
    {
        InitDiceModel_ByHolder(0, diceprefabname);
        InitDiceModel_ByHolder(1, diceprefabname);

		// Requires Awake to have run first, since _Anim is fetched there.
		AnimationUtil.PlayAnimation(_Anim, "Dice_Lobby_Idle", WrapMode.Loop, 1.0f);
    }

    private void InitDiceModel_ByHolder(int HolderNO, string dice_model_name)
    {
        string path = "Rotate_Dummy/Bip_0" + (HolderNO + 1) + "/" + "DiceHolder_" + (HolderNO + 1);
        GameObject container = transform.FindChild(path).gameObject;

        _DiceHolder[HolderNO] = container.AddComponent<GameDiceHolder>();
        _DiceHolder[HolderNO].InitDiceModel(dice_model_name, false);
    }

	public void CreatePowerUpEffect()
	{
        // Resets any upgrade in progress before starting a new one, so repeated calls restart the
        // 1.5-second timer.
        DeletePowerUpEffect();

		AnimationUtil.PlayAnimation(_Anim, "Dice_Lobby_Upgrade", WrapMode.Once, 1.0f);
		
		IsCreateEffect = true;

        EffectLifeTime = 1.5f;
	}

    private void DeletePowerUpEffect()
    {
        AnimationUtil.PlayAnimation(_Anim, "Dice_Lobby_Idle", WrapMode.Loop, 1.0f);
        IsCreateEffect = false;
    }

 
}
