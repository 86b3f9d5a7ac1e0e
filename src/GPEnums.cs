/*
 * Declares connection, log level, collection, request and invitation enumerations.
 */
using UnityEngine;

public enum GPConnectionState  {
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED		
}

public enum GPLogLevel {
	
	VERBOSE,
	INFO,
	WARNING,
	ERROR	
}

/// <summary>
/// GLOBAL is 0 here, while GK_CollectionType gives it 1.
/// </summary>
public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}

/// <summary>
/// Starts at 1, so a default-initialized value (0) matches no named member.
/// </summary>
public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}

public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME = 0,
	INVITATION_TYPE_TURN_BASED = 1
}
