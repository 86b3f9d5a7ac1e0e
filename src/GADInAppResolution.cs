/// <summary>
/// Four resolution outcomes with implicit values 0 to 3, success first.
/// </summary>
public enum GADInAppResolution {
    RESOLUTION_SUCCESS,
    RESOLUTION_FAILURE,
    RESOLUTION_INVALID_PRODUCT,
    RESOLUTION_CANCELLED
}
