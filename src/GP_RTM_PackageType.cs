	/// <summary>
	/// Reliable (0) or unreliable (1), matching GP_RTM_MessageType and GK_MatchSendDataMode.
	/// </summary>
	public enum GP_RTM_PackageType {
		RELIABLE = 0,
		UNRELIABLE = 1
	}
