/*
 * Two dialog result sets; MNDialogResult adds CLOSED after the five shared values.
 */
using UnityEngine;


	public enum IOSDialogResult {
		YES,
		NO,
		RATED,
		REMIND,
		DECLINED,
	}

	public enum MNDialogResult {
		YES,
		NO,
		RATED,
		REMIND,
		DECLINED,
		CLOSED
	}
