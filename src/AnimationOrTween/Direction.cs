namespace AnimationOrTween
{
	/// <summary>
	/// Which direction should the AnimationOrTween be playing when triggered?
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signed so the sign can serve as a play direction; zero means toggle.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
