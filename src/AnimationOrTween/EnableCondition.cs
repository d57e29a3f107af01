namespace AnimationOrTween
{
	/// <summary>
	/// Type of enable condition for tweens.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is the default, so an unset field does nothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
