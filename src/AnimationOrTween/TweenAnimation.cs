namespace AnimationOrTween
{
	/// <summary>
	/// Trigger types indicate when the tweening should occur.
	/// </summary>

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

	/// <summary>
	/// Direction indicates whether the tweening should go forward, be reversed or simply be toggled.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signed so a direction can be used as a multiplier and flipped by negation.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Tweening can enable or disable colliders, or simply do nothing.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// DisableOnComplete options
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Sign matches Direction, so a disable condition can be compared with the play direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
