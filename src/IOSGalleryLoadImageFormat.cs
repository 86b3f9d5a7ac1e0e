/*
 * Two image formats with implicit values: PNG is 0, JPEG 1.
 */
using UnityEngine;

public enum IOSGalleryLoadImageFormat { PNG, JPEG }
