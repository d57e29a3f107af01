namespace AnimationOrTween
{
	/// <summary>
	/// Type of disable condition for tweens.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction: negative is reverse, positive is forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
