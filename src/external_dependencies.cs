/*
 * Declares Android license, activity result, camera, dialog and plus-button enumerations.
 */
using UnityEngine;


public enum AN_LicenseRequestResult{ RESULT_LICENSED, RESULT_RETRY, RESULT_NOT_LICENSED, ERROR_CHECK_IN_PROGRESS, ERROR_INVALID_PACKAGE_NAME, ERROR_INVALID_PUBLIC_KEY, ERROR_MISSING_PERMISSION, ERROR_NON_MATCHING_UID, ERROR_NOT_MARKET_MANAGED, ERROR_UNKNOWN}
/// <summary>
/// The only enum here with explicit values: RESULT_OK is -1 and RESULT_CANCELED 0, so the default
/// value equals canceled.
/// </summary>
public enum AdroidActivityResultCodes 	{RESULT_OK = -1, RESULT_CANCELED = 0, RESULT_FIRST_USER = 1}
public enum AN_CameraCaptureType {Thumbnail, FullSizePhoto}
public enum AndroidCameraImageFormat {JPG, PNG}
public enum AndroidDialogResult {YES, NO, RATED, REMIND, DECLINED, CLOSED}
public enum AN_PlusBtnSize 		 {SIZE_SMALL, SIZE_MEDIUM, SIZE_TALL, SIZE_STANDARD}
public enum AN_PlusBtnAnnotation {ANNOTATION_NONE, ANNOTATION_BUBBLE, ANNOTATION_INLINE}
