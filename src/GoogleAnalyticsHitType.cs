/// <summary>
/// Eight analytics hit kinds, implicitly numbered 0 (PAGEVIEW) to 7 (TIMING).
/// </summary>
public enum GoogleAnalyticsHitType {
	PAGEVIEW,
	APPVIEW,
	EVENT,
	TRANSACTION,
	ITEM,
	SOCIAL,
	EXCEPTION,
	TIMING
}
