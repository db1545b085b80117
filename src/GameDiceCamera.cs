using UnityEngine;
using common;

/// <summary>
/// GameDiceCamera
///  주사위 굴릴 때 사용하는 uniy camera이다.
/// </summary>
public class GameDiceCamera : AbstractGlobalInstance<GameDiceCamera> 
{
	private Camera _Camera;

    private void Awake()
    {
        _Camera = GetComponent<Camera>();
    }

    private void Update()
    {
        // 원점을 바라보도록..(GameBoard의 중앙)
        transform.LookAt(Vector3.zero);
    }

    // Factory method
    public static void CreateInstance()
    {
		GameObject preafab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.DICE_PREFAB, "DiceCamera");

		if (null == preafab)
		{
			log.error("GameDiceCamera.CreateInstance ---- Not Found DiceCamera prefab");
			return;
		}

		GameObject GO = GameObject.Instantiate(preafab);

		// Other code can find this instance by this name and by the tag below; the tag must exist
		// in the project's tag list or the assignment throws.
		GO.name = "__DICECAMERA";			// for lookup

		// Tag 값 지정해주기.
		GO.tag = "DiceCamera";
    }
}
