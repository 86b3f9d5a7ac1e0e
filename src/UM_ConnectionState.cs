/// <summary>
/// Four connection states, UNDEFINED first so it is the default value.
/// </summary>
public enum UM_ConnectionState{
	
	UNDEFINED,
	CONNECTING,
	CONNECTED,
	DISCONNECTED
	
}
