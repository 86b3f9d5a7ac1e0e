// Stand-in for the mobile plugin's singleton base (SA_Singleton): one instance of T.
public class SA_Singleton<T> where T : new()
{
	static T _instance;
	public static T instance => _instance ??= new T();
}
