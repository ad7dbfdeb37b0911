/*
 * Stores the current stage index in PlayerPrefs and keeps a cached copy in one object that
 * survives scene loads. Any later duplicate destroys itself in Awake.
 */
using UnityEngine;

public class scrPREF_CurrentStage : MonoBehaviour {



	#region Singleton
	
	private static scrPREF_CurrentStage _instance;
	
	public static scrPREF_CurrentStage instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<scrPREF_CurrentStage>();
			}
			return _instance;
		}
		
	}
	
	void Awake()
	{
		
		// Preferences -->  will be applied to PLAYERPREFS
		
		if(_instance == null || _instance == this)
		{
			_instance = this;
			
			
			// On the first run the stored index is seeded with 1 and then read back, so the cache
			// starts at stage 1.
			if(PlayerPrefs.HasKey(key_INDEX_CURRENT_STAGE) == false)
			{
				// is VERRY first time.
				PlayerPrefs.SetInt(key_INDEX_CURRENT_STAGE, 1);
				indexOfCurrentStage = GetPREF_INDEX_CURRENT_STAGE();
			}
			else
			{
				indexOfCurrentStage = GetPREF_INDEX_CURRENT_STAGE();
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
	
	// ---------- THE GAME BASICS
	private int indexOfCurrentStage;
	
	// ---------- PREFERENCES STRINGS
	private string key_INDEX_CURRENT_STAGE = "key_IndexCurrentStage";
	
	
	
	
	
	
	// ---------- SET PREFERENCES
	public void SetPREF_INDEX_CURRENT_STAGE(int newValue)
	{
		PlayerPrefs.SetInt(key_INDEX_CURRENT_STAGE, newValue);
		indexOfCurrentStage = newValue;
	}
	// ---------- GET PREFERENCES
	public int GetPREF_INDEX_CURRENT_STAGE()
	{
		return PlayerPrefs.GetInt(key_INDEX_CURRENT_STAGE);
	}

	/// <summary>
	/// Returns the cached value, which SetPREF_INDEX_CURRENT_STAGE keeps equal to the stored one;
	/// GetPREF_INDEX_CURRENT_STAGE reads PlayerPrefs directly instead.
	/// </summary>
	public int Get_IndexOfCurrentStage()
	{
		return indexOfCurrentStage;
	}
}
