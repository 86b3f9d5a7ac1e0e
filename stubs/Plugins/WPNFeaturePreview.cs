// Stand-in for the mobile plugin's preview-scene base (WPNFeaturePreview): a MonoBehaviour.
using UnityEngine;

public class WPNFeaturePreview : MonoBehaviour { }
