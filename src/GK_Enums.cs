/*
 * Declares small game enumerations; several fix their integers explicitly, and some list members
 * in a different order from their values.
 */
using UnityEngine;

/// <summary>
/// GLOBAL is 1 and FRIENDS 0, the reverse of GPCollectionType.
/// </summary>
public enum GK_CollectionType {
	GLOBAL = 1,
	FRIENDS = 0
}

public enum GK_MatchType {
	TurnBased = 0,
	RealTime = 1,
	
}

public enum GK_PlayerConnectionState {
	
	Unknown = 0,
	Connected = 1,
	Disconnected = 2
	
	
}




public enum GK_TurnBasedMatchStatus {
	
	
	Unknown = 0,
	Open = 1,
	Ended = 2,
	Matching = 3
	
	
}

/// <summary>
/// No explicit values, so GKPhotoSizeSmall is 0 and GKPhotoSizeNormal 1.
/// </summary>
public enum GK_PhotoSize {
		GKPhotoSizeSmall,
		GKPhotoSizeNormal
}


public enum GK_TurnBasedParticipantStatus  {
	
	Unknown = 0,
	Invited = 1,
	Declined = 2,
	Matching = 3,
	Active = 4,
	Done = 5	
}



public enum GK_InviteRecipientResponse  {
	
	Accepted = 0,
	Declined = 1,
	Failed = 2,
	Incompatible = 3,
	UnableToConnect = 4,
	NoAnswer = 5
}

/// <summary>
/// Values count down from ALL_TIME = 2 to TODAY = 0, the reverse of listing order.
/// </summary>
public enum GK_TimeSpan  {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}



public enum GK_MatchSendDataMode {
	RELIABLE = 0,
	UNRELIABLE = 1
}
