/*
 * Banner gravity (top or bottom) and two iOS ad engine choices.
 */
using UnityEngine;

	public enum iAdGravity {TOP, BOTTOM}

	public enum UM_IOSAdEngineOprions {iAdAppNetwork, GoogleMobileAd}
