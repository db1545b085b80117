/*
 * Holds one static reference to the most recently awakened controller and forwards Unity's
 * lifecycle messages to abstract hooks that each subclass must implement. Because the field lives
 * on the non-generic class, all subclasses share it, including every ControllerInstance<T>.
 */
using UnityEngine;

public abstract class ControllerInstance : MonoBehaviour
{
	private static ControllerInstance _instance = null;
	
	#region constructor
	
	protected abstract void InitController();
	protected abstract void DestroyContoller();
	protected abstract void StartController();
	protected abstract void UpdateController();
	
	protected ControllerInstance()
	{
	}
	
	public static bool IsValidInstance()
	{
		return (null != _instance);
	}
	
	public static ControllerInstance baseInstance
	{
		get {
			return _instance;
		}
	}
	
	public void tFunc()
	{}
	
	void Awake() 
	{
		// Set before InitController runs, so that hook can already reach this object through
		// baseInstance.
		_instance = this;
		
		InitController();
	}
	
	
	void OnDestroy() 
	{
		DestroyContoller();
		_instance = null;
		
	}
	
	// Use this for initialization
	void Start () 
	{
		StartController();
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateController();
	}
	
	#endregion
}


/// <summary>
/// Controller instance.
/// </summary>
public abstract class ControllerInstance<T> : ControllerInstance
	where T : MonoBehaviour
{


	protected ControllerInstance()
	{
	}
	
	#region method
	
	#endregion
}
