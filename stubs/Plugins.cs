// Stand-ins for the phone plug-ins that src/ calls: the Google Analytics plug-in, the vibrator and
// the screenshot plug-in that saves the screen to the gallery. None of them can work here, so each
// reports what it was asked with Debug.Log.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogScreen(string title) => Debug.Log("Analytics: screen " + title);
}

public static class Vibration
{
	public static void Vibrate(long milliseconds) => Debug.Log("Vibrate " + milliseconds + " ms");
}

public static class ScreenshotManager
{
	public static void SaveScreenshot(string fileName, string albumName, string fileType, Rect screenArea) =>
		Debug.Log("Screenshot " + fileName + "." + fileType + " to " + albumName + ", " + screenArea.width + "x" + screenArea.height);
}
