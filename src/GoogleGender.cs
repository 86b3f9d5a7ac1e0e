	/// <summary>
	/// Unknown is listed first, so it is the default value 0.
	/// </summary>
	public enum GoogleGender {
		Unknown,
		Male,
		Female
	}
