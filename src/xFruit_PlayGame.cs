/*
 * Shows the first mode name on Start. On click, it maps the label text to mode 1, 2 or 3 in
 * xFruit_Mode.MyGlobalMode and loads the "loading" scene. MyGlobalInt is the shared, lazily
 * created index that xFruit_Mode steps through _modes.
 */
using UnityEngine;

public class xFruit_PlayGame : MonoBehaviour {
	
	// Global
	public class MyGlobalInt
	{
		public int _int = 0;
		
		static MyGlobalInt instance = null;
		
		public static MyGlobalInt SharedInstance
		{
			get
			{
				if(instance == null)
				{
					instance = new MyGlobalInt();
				}
				return instance;
			}
		}
	}
	
	public UILabel _mode;
	public string[] _modes = new string[3] {"Classis", "Timer", "Both"};
	
	void Start()
	{
		_mode.text = _modes[0];
	}

	void OnPress( bool isDown )
	{
		if( isDown )
		{
			xFruit_Sounds_Manager.MyGlobalSoundsManager.SharedInstance.SoundsButtons();
		}
	}

	void OnClick()
	{
		// Matching is on the label text, so any other text loads no scene.
		if(_mode.text == "Classis")
		{
			xFruit_Mode.MyGlobalMode.SharedInstance._mode = 1;
			Application.LoadLevel("loading");
		}
		else if(_mode.text == "Timer")
		{
			xFruit_Mode.MyGlobalMode.SharedInstance._mode = 2;
			Application.LoadLevel("loading");
		}
		else if(_mode.text == "Both")
		{
			xFruit_Mode.MyGlobalMode.SharedInstance._mode = 3;
			Application.LoadLevel("loading");
		}
	}
}
