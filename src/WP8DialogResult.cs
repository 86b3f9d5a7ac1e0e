/// <summary>
/// Five dialog results, YES (0) to DECLINED (4), in IOSDialogResult's order.
/// </summary>
public enum WP8DialogResult {
	
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED
	
}
