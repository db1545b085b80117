/*
 * Forwards Unity's Awake, Start, Update and OnDestroy messages to empty virtual hooks that
 * subclasses override.
 */
using UnityEngine;

public class ControllerBase<T> : AbstractGlobalInstance<T> where T : MonoBehaviour
{
	public ControllerBase()
	{}
	
	/// <summary>
	/// Hides the inherited check; true while the inherited _instance field is non-null.
	/// </summary>
	public static new bool IsValidInstance()
	{
		return (null != _instance);
	}
	
	void Awake()
	{
		InitController();
	}
	
	void Start(){
		StartController();
	}
	
	void OnDestroy(){
		DestroyContoller();
	}
	
	// Update is called once per frame
	void Update ()
	{
		UpdateController();
	}
	
	virtual protected void InitController()
	{
	}
	
	virtual protected void StartController()
	{
	}
	
	virtual protected void DestroyContoller()
	{
	}
	
	virtual protected void UpdateController()
	{
	}
	
}
