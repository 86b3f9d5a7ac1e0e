/*
 * Four purchase outcomes with implicit values, Purchased 0 through Restored 3.
 */
using UnityEngine;

	public enum InAppPurchaseState {Purchased, 	Failed, Deferred, Restored}
