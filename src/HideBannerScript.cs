/*
 * On a device in the non-pro build, calls the current Android activity's HideBanner method with an
 * empty string whenever this object is enabled.
 */
using UnityEngine;

public class HideBannerScript : MonoBehaviour {

	void OnEnable()
	{
		if(Application.isEditor == false && LevelManagerScript.Instance._pro == false)
		{
			using(AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jObject = jClass.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jObject.Call("HideBanner", string.Empty);
				}
			}
		}
	}

}
