/*
 * Enumerations for UI tween and animation playback: input triggers, play direction, and disable
 * and enable conditions around playing.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
	
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}


	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction, with -1 pairing with Reverse and 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}


	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}


}
