/*
 * A one-member ad engine option; GoogleMobileAd is its only value, 0.
 */
using UnityEngine;


		public enum UM_WP8AdEngineOprions {GoogleMobileAd}
