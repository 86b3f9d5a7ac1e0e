/*
 * Two product kinds: Consumable (0) or Durable (1).
 */
using UnityEngine;

	public enum WP8PurchaseProductType
	{
		Consumable,
		Durable
	}
