// Stand-in for the mobile plugin's sharing (UM_ShareUtility); no social service is rebuilt: it says
// the text it would post.
using System;

public static class UM_ShareUtility
{
	public static void FacebookShare(string text) => Console.WriteLine("[share] Facebook: " + text);
}
