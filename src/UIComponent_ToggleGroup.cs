/*
 * Forwards a toggle click by index to the matching entry in toggleArray and refreshes that entry's
 * look. Only when the toggle ended up on does it raise eventClickToggle, hide any tooltip and play
 * SndType. Every indexed method ignores indexes outside 0 to Length-1.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[RequireComponent(typeof(ToggleGroup))]
public class UIComponent_ToggleGroup : MonoBehaviour
{
	public UIComponent_Toggle[] toggleArray;
	public Action<int, Toggle> eventClickToggle;

	public PlaySound_UI.UISoundType SndType = PlaySound_UI.UISoundType.TAB_CLICK_DEFAULT;

	#region - public -	
	public void OnClickToggle( int _index )
	{
		if( IsToggleIndex( _index ) == true )
		{
			UIComponent_Toggle component = toggleArray[ _index ];
			if( null != component )
			{
				// State is read after the click, so a toggle that was switched off only updates
				// its UI, with no event or sound.
				bool isToggleClicked = component.IsToggleOn();
				toggleArray[ _index ].UpdateToggleUI( isToggleClicked );

				if( isToggleClicked == true )
				{
					if( eventClickToggle != null )
					{
						eventClickToggle( _index, toggleArray[ _index ].toggle );
					}

					UIComponent_TooltipTarget.HideTooltip();
					PlaySound_UI.Play(SndType, false);
				}
			}
		}
	}
	
	public void SetToggleOn( int _index )
	{
		if( IsToggleIndex( _index ) == true )
		{
			toggleArray[ _index ].SetToggleOn( true );
		}
	}

	public void Clear()
	{
		// The listener is removed before entries are switched off, so callers must reattach
		// eventClickToggle after clearing.
		eventClickToggle = null;

		int tabLen	= toggleArray.Length;
		for( int i=0; i<tabLen; ++i )
		{
			toggleArray[ i ].SetToggleOn( false );
		}
	}

	public bool IsSameToggle( int _index, Toggle _toggle )
	{
		if( IsToggleIndex( _index ) == true )
		{
			return toggleArray[ _index ].toggle == _toggle;
		}

		return false;
	}

	#endregion

	#region - private -
	private bool IsToggleIndex( int _index )
	{
		return ( 0 <= _index && _index < toggleArray.Length );
	}
	#endregion
}
