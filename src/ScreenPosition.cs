	/// <summary>
	/// Nine positions forming a three-by-three grid, upper row first, numbered 0 to 8.
	/// </summary>
	public enum ScreenPosition {
		UpperLeft, UpperMiddle, UpperRight,
		Left, Middle, Right,
		LowerLeft, LowerMiddle, LowerRight 
	}
