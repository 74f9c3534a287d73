/*
 * Steps the shared index in xFruit_PlayGame.MyGlobalInt through 0 to 2 when a button named Next or
 * Pre is clicked, and shows the matching name from _instanes._modes in _mode. It also holds
 * MyGlobalMode, a lazily created static object whose _mode xFruit_PlayGame sets before a scene
 * load. Start creates a bottom banner ad.
 */
using UnityEngine;

public class xFruit_Mode : MonoBehaviour {

	public UILabel _mode;
	public class MyGlobalMode
	{
		public int _mode = 0;
		
		static MyGlobalMode instance = null;
		
		public static MyGlobalMode SharedInstance
		{
			get
			{
				if(instance == null)
				{
					instance = new MyGlobalMode();
				}
				return instance;
			}
		}
	}
	
	public xFruit_PlayGame _instanes;

	void Start()
	{
		AdMob.init ("YOUR_ADMOB_BANNER_ID_1", "YOUR_ADMOB_BANNER_ID_2");
		AdMob.createBanner(AdMobBanner.SMART_BANNER,AdMobLocation.BOTTOM_CENTER);
	}

	void OnClick()
	{
		// Sounds
		xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsButtons ();
		if(gameObject.name == "Next")
		{
			// The index wraps at each end: Next at 2 goes to 0, and Pre at 0 goes to 2.
			if(xFruit_PlayGame.MyGlobalInt.SharedInstance._int < 2)
			{
				xFruit_PlayGame.MyGlobalInt.SharedInstance._int ++;
				_mode.text = _instanes._modes[xFruit_PlayGame.MyGlobalInt.SharedInstance._int];
			}
			else if(xFruit_PlayGame.MyGlobalInt.SharedInstance._int >= 2)
			{
				xFruit_PlayGame.MyGlobalInt.SharedInstance._int = 0;
				_mode.text = _instanes._modes[xFruit_PlayGame.MyGlobalInt.SharedInstance._int];
			}
		}
		else if(gameObject.name == "Pre")
		{
			if(xFruit_PlayGame.MyGlobalInt.SharedInstance._int <= 0)
			{
				xFruit_PlayGame.MyGlobalInt.SharedInstance._int = 2;
				_mode.text = _instanes._modes[xFruit_PlayGame.MyGlobalInt.SharedInstance._int];
			}
			else if(xFruit_PlayGame.MyGlobalInt.SharedInstance._int > 0)
			{
				xFruit_PlayGame.MyGlobalInt.SharedInstance._int --;
				_mode.text = _instanes._modes[xFruit_PlayGame.MyGlobalInt.SharedInstance._int];
			}
		}
	}
}
