	/// <summary>
	/// Four purchase codes with implicit values 0 to 3 in listed order.
	/// </summary>
	public enum WP8PurchaseCodes {
		
		SUCCSES,
		CANCELED,
		ERROR,
		PURCHASED
		
	}
