using UnityEngine;

/// <summary>
/// Persistent audio on/off preference. Only the first instance survives scene loads, and later
/// copies are destroyed.
/// </summary>
public class scrPREF_AudioSettings : MonoBehaviour {

	#region Singleton
	
	private static scrPREF_AudioSettings _instance;
	
	public static scrPREF_AudioSettings instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<scrPREF_AudioSettings>();
			}
			return _instance;
		}
		
	}

	void Awake()
	{
		
		if(_instance == null || _instance == this)
		{
			_instance = this;
			
			// a value of 1 means YES the Audio is ON
			// a value of -1 means NO the Audio is OFF
			if(PlayerPrefs.HasKey(key_IS_AUDIO_ON) == false)
			{
				// is VERRY first time.
				SetPREF_IS_AUDIO_ON(true);
			}
			else
			{
				isAudioOn = GetPREF_IS_AUDIO_ON();
			}
			
			DontDestroyOnLoad(this.gameObject);

		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	#endregion





	// ---------------------------------------------


	private bool isAudioOn;

	private string key_IS_AUDIO_ON = "key_IsAudioOn";





	public void SetPREF_IS_AUDIO_ON(bool newValue)
	{
		// Writes the preference and the cached flag together, so Get_IsAudioOn matches the saved
		// value.
		if(newValue == true)
		{
			PlayerPrefs.SetInt(key_IS_AUDIO_ON, 1);
			isAudioOn = true;
		}
		else
		{
			PlayerPrefs.SetInt(key_IS_AUDIO_ON, -1);
			isAudioOn = false;
		}
	}
	public bool GetPREF_IS_AUDIO_ON()
	{
		if(PlayerPrefs.GetInt(key_IS_AUDIO_ON) == 1)
		{
			return  true;
		}
		else if(PlayerPrefs.GetInt(key_IS_AUDIO_ON) == -1)
		{
			return  false;
		}

		// by default - go for false
		return  false;
	}
	public bool Get_IsAudioOn()
	{
		return isAudioOn;
	}


}
