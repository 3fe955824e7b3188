using UnityEngine;

/// <summary>
/// Tells the device's natural orientation, the one it rests in when held upright: portrait for a
/// phone, landscape for many tablets.
/// </summary>
[System.Serializable]
public class NaturalOrientation : MonoBehaviour
{
	public enum DeviceOrientation { Portrait, LandscapeLeft, LandscapeRight }

	/// <summary>
	/// A device turned a quarter from its natural orientation shows the other shape of screen, so
	/// the rotation and the screen's shape together give the natural one.
	/// </summary>
	public virtual DeviceOrientation GetDeviceDefaultOrientation()
	{
		bool turned;
		switch (Input.deviceOrientation)
		{
			case UnityEngine.DeviceOrientation.Portrait:
			case UnityEngine.DeviceOrientation.PortraitUpsideDown:
				turned = false;
				break;
			case UnityEngine.DeviceOrientation.LandscapeLeft:
			case UnityEngine.DeviceOrientation.LandscapeRight:
				turned = true;
				break;
			default:
				// Lying flat or unknown: no rotation to go by.
				return DeviceOrientation.Portrait;
		}
		bool wide = Screen.width > Screen.height;
		return turned != wide ? DeviceOrientation.LandscapeLeft : DeviceOrientation.Portrait;
	}
}
