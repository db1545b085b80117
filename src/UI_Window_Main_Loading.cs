/*
 * Registers as the loading window, links its UI components in InitWindow before the base
 * initialisation, and has SetData store 30 in DelayTime.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;



[AddComponentMenu("RenneRa/UIWindow/Main/Loading")]
public class UI_Window_Main_Loading : WindowOutGame
{
	protected	UILinker	Linker;

	protected	float		DelayTime		= 0;


	public UI_Window_Main_Loading()
		: base( RenneRa.Window.WindowID.MAIN_WINDOW_LOADING, true )
	{
	}

	protected override void InitWindow() {
		Linker		= GetComponent< UILinker >();
		Linker.LinkAllComponent();

		base.InitWindow();
	}

	private void Update()
	{
	}

	public void SetData()
	{
		DelayTime = 30.0f;
	}
}
