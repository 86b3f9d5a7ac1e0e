	/// <summary>
	/// Five match statuses with implicit values 0 to 4 in listed order.
	/// </summary>
	public enum GP_TBM_MatchStatus {
		MATCH_STATUS_AUTO_MATCHING,
		MATCH_STATUS_ACTIVE,
		MATCH_STATUS_COMPLETE,
		MATCH_STATUS_EXPIRED,
		MATCH_STATUS_CANCELED
	}
