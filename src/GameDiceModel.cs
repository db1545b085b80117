/*
 * Sits on each dice mesh prefab. It orients the mesh so that a requested number faces a given
 * direction, and asks the global GameDiceManager to spawn or clear its configured effects. Rolling
 * start spawns both the trail and on-ground effects, while the lobby helpers spawn only the
 * on-ground one or clear all effects. The static region builds a lobby dice animator from the
 * DiceAnimator_Lobby prefab, either synchronously or as a coroutine that reports the result
 * through a callback.
 */
using UnityEngine;
using System.Collections;
using Singleton.Data;


public class GameDiceModel : MonoBehaviour
{
    /// <summary>
    /// These are effect prefab names passed to GameDiceManager; a null or empty name makes the
    /// manager skip that effect.
    /// </summary>
    public string                       DiceEffectName_Trail;
    public string                       DiceEffectName_OnGround;

    public string                       SoundThrow;
    public string                       SoundOnGround;
    
    public GameDiceModel() { }

    public virtual void                 RollingAniStart()
    {
        CreateDiceEffect();
        if (!string.IsNullOrEmpty(SoundThrow) == true)
        {
        }
    }

    public virtual void                 RollingAniEnd() { }
    public void                         SetDiceNumber(Vector3 AnimUpFace, int DiceNo)
    {
        // FromToRotation turns the face normal for DiceNo onto AnimUpFace. For example, DiceNo 3
        // with AnimUpFace = up rotates Vector3.right onto Vector3.up, a 90° turn about the forward
        // axis. The assignment replaces any earlier localRotation.
        transform.localRotation = Quaternion.FromToRotation(GetNumberUpVector(DiceNo), AnimUpFace);
    }
    
    /// <summary>
    /// Maps each face number to its outward local normal, with opposite faces summing to 7: 1/6 lie
    /// along y, 3/4 along x and 5/2 along z.
    /// </summary>
    protected Vector3                   GetNumberUpVector(int no)
    {
        switch (no)
        {
            case 1: return Vector3.up;
            case 6: return -Vector3.up;
            case 3: return Vector3.right;
            case 4: return -Vector3.right;
            case 5: return Vector3.forward;
            case 2: return -Vector3.forward;
            // Numbers outside 1 to 6 are logged and return a zero vector.
            default: common.log.error("GameDiceModel.GetNumberUpVector ---  Check NO"); return Vector3.zero;
        }
    }

    protected void                    CreateDiceEffect()
    {
        // Get() is dereferenced directly, so the manager must already exist when rolling starts.
        AbstractGlobalInstance<GameDiceManager>.Get().CreateDiceEffect(DiceEffectName_Trail, this.transform);
        AbstractGlobalInstance<GameDiceManager>.Get().CreateDiceEffect(DiceEffectName_OnGround, this.transform);
    }

    public void                         CreateDicePowerUpEffect_ForLobby()
    {
        AbstractGlobalInstance<GameDiceManager>.Get().CreateDiceEffect(DiceEffectName_OnGround, this.transform);
    }
    public void                         DeleteDicePowerUpEffect_ForLobby()
    {
        // Clears every effect the manager tracks, not only the ones this model created.
        AbstractGlobalInstance<GameDiceManager>.Get().DeleteDiceEffect();
    }



    public void OnGround()
    {
        if (string.IsNullOrEmpty(SoundThrow) == false)
        {
            // Random.Range with int arguments excludes the upper bound, so the suffix is _1, _2 or
            // _3. For example, SoundOnGround "X" plays "X_2".
            string Prefix = string.Format("_{0}", UnityEngine.Random.Range(1, 4));
            PlaySound_Dice.Play(SoundOnGround + Prefix);
        }
    }


    #region Other Game RT
    /// <summary>
    /// Returns null when the animator prefab cannot be loaded. Otherwise the instance is
    /// initialised with the dice model and placed under trParent at 0.85 scale, 0.1 units down.
    /// </summary>
    public static GameDiceAnimator_Double_Lobby CreateDiceModel_ForUI(string DiceModelName, Transform trParent)
    {
        GameObject GO_PRE_DiceAnimator = SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.DICE_PREFAB, "DiceAnimator_Lobby");
        if (GO_PRE_DiceAnimator == null)
        {
            common.log.error("LobbyRTMgr.AddNewDiceModel ---- Not Found DiceAnimator prefab");
            return null;
        }

        GameObject GO_DiceAnimator_Instance = GameObject.Instantiate(GO_PRE_DiceAnimator);
        GameDiceAnimator_Double_Lobby Animator_DiceModel = GO_DiceAnimator_Instance.GetComponent<GameDiceAnimator_Double_Lobby>();
        Animator_DiceModel.InitDiceModel(DiceModelName);
        Animator_DiceModel.transform.SetParent(trParent, false);
        Animator_DiceModel.transform.localScale = Vector3.one * 0.85f;
        Animator_DiceModel.transform.localPosition = Vector3.up * -0.1f;

        return Animator_DiceModel;
    }

    public static IEnumerator CreateDiceModel_ForUI_Async(string DiceModelName, Transform trParent, System.Action<GameDiceAnimator_Double_Lobby> OnCreate)
    {
        GameObject _diceAnimatorPrefab = null;
        // The coroutine waits on AsyncLoad, which hands the loaded prefab to the lambda.
        yield return SingletonData<ResourceMgr>.Instance.AsyncLoad<GameObject>(p => _diceAnimatorPrefab = p, ResourceMgr.ResType.DICE_PREFAB, "DiceAnimator_Lobby");
        if (_diceAnimatorPrefab == null)
            yield break;

        GameObject _goDice = GameObject.Instantiate(_diceAnimatorPrefab);
        GameDiceAnimator_Double_Lobby _diceModel = _goDice.GetComponent<GameDiceAnimator_Double_Lobby>();
        _diceModel.InitDiceModel(DiceModelName);
        _diceModel.transform.SetParent(trParent, false);

        // One specific model name gets a smaller scale and a lower offset; every other name uses
        // the same placement as the synchronous version.
        if (DiceModelName.Equals("Dice_Shinee_JongHyun"))
        {
            _diceModel.transform.localScale = Vector3.one * 0.8f;
            _diceModel.transform.localPosition = Vector3.up * -0.4f;
        }
        else
        {
            _diceModel.transform.localScale = Vector3.one * 0.85f;
            _diceModel.transform.localPosition = Vector3.up * -0.1f;
        }

        // OnCreate runs only after parenting, scale and position are set.
        OnCreate.Invoke(_diceModel);
    }
    #endregion
}
