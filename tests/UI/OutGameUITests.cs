using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The lobby's window framework and lists, run on the engine stand-in without prefabs.
[Collection("Engine")]
public class OutGameUITests
{
	// A window shown with its open animation is shown at once; hidden with animation it stays on
	// screen until the close animation ends, then it is switched off.
	[Fact]
	public void Window_ShowsAndHides_ThroughItsAnimator()
	{
		EngineLoop.Reset();
		AbleInstance.isAble = true;
		SceneSharedData.Instance.CurSceneType = SceneSharedData.SceneType.Lobby;
		WindowOutGameManager.CreateInstance();
		AbstractGlobalInstance<WindowOutGameManager>.Get().Initialize();
		var window = new GameObject("Notice").AddComponent<UI_PopUpWindow_Store_Notice>();
		window.MakeWindowAnimator(RenneRa.Window.WindowOpenAniType.DEFAULT);

		window.ShowWindow(true);
		Assert.True(window.IsShown && window.gameObject.activeSelf);

		window.HideWindow(true);
		Assert.False(window.IsShown);
		Assert.True(window.gameObject.activeSelf);
		Assert.True(EngineLoop.RunUntil(() => !window.gameObject.activeSelf, 2f));
		Assert.Equal(Vector3.one, window.transform.localScale);
	}

	// A list shows one row per entry, refills rows in place, and clears and hides the rows past a
	// shorter count; an index outside the rows is ignored.
	[Fact]
	public void ScrollList_ShowsCountRows_AndClearsTheRest()
	{
		EngineLoop.Reset();
		var list = new GameObject("List").AddComponent<UI_ScrollContent_ClubCountryList>();
		var template = new GameObject("Slot").AddComponent<UIComponent_RelatedClub_CountrySlot>();
		typeof(ScrollContent<UIComponent_RelatedClub_CountrySlot>)
			.GetField("itemTemplate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, template);
		var filled = new List<int>();
		var cleared = new List<int>();
		list.eventUpdateItem = (i, slot) => filled.Add(i);
		list.eventClearItem = (i, slot) => cleared.Add(i);

		list.TryListUpdate(3);
		list.TryListUpdate(1);
		list.TryItemUpdate(2);

		Assert.Equal(new[] { 0, 1, 2, 0 }, filled);
		Assert.Equal(new[] { 1, 2 }, cleared);
		Assert.Equal(3, list.transform.childCount);
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(new[] { 0, 1, 2 }, i => list.transform.GetChild(i).gameObject.activeSelf));
	}
}
