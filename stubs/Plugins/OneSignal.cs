// Stand-in for the OneSignal push SDK: the two types that the OneSignalPlatform interface names.
// Nothing calls them.
public class OneSignal
{
	public enum LOG_LEVEL { }
	public delegate void NotificationReceived(string jsonString);
}
