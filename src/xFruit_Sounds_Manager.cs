/*
 * Keeps sound state in one lazily created, process-wide MyGlobalSoundsManager: Start stores this
 * object's AudioSource in it, SoundsButtons plays that source only while _sounds is true, and
 * SoundsTurnOnOff sets the global listener volume.
 */
using UnityEngine;

public class xFruit_Sounds_Manager : MonoBehaviour {

	public class MyGlobalSoundsManager
	{
		public bool _sounds = true;
		public AudioSource _buttonSound;
		
		static MyGlobalSoundsManager instance = null;
		
		public static MyGlobalSoundsManager SharedInstance
		{
			get
			{
				if(instance == null)
				{
					instance = new MyGlobalSoundsManager();
				}
				return instance;
			}
		}

		public void SoundsButtons()
		{
			if(_sounds)
			{
				_buttonSound.Play();
			}
		}

		// true mutes all sound, false turns it back on
		public void SoundsTurnOnOff(bool mute)
		{
			AudioListener.volume = mute ? 0f : 1f;
		}
	}

	void Start()
	{
		MyGlobalSoundsManager.SharedInstance._buttonSound = gameObject.GetComponent<AudioSource>();
	}
}
