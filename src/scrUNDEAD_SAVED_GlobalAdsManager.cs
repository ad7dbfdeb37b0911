using UnityEngine; 
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class scrUNDEAD_SAVED_GlobalAdsManager : MonoBehaviour 
{	
	// instance of this script
	private static scrUNDEAD_SAVED_GlobalAdsManager _instance;
	public static scrUNDEAD_SAVED_GlobalAdsManager instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<scrUNDEAD_SAVED_GlobalAdsManager> ();
			}
			return _instance;
		}
	}
	// END instance of this script
	
	
	void Awake()
	{	
		// avoids destroying an instance that already exists in game
		if (_instance == null || _instance == this) {
			_instance = this;
			Load_AdsData ();
			DontDestroyOnLoad(this.gameObject);
		}
		else{
			Destroy(this.gameObject);
		}
	}
	// END avoids destroying an instance that already exists in game
	
	
	
	// to save the saveData of ads
	private bool hasHumanDisabledAds;
	private DateTime timeOfLastSimpleUnityAd;
	private DateTime timeOfLastRewardedUnityAd;
	// END to save the saveData of ads

	
	
	////////////// Serialized Variables ///////////////
	[SerializeField]
	private 	scrUNDEAD_UnityAdsManager 		        scriptFromUnityAdsManager;
	[SerializeField]
	private 	scrUNDEAD_ChartboostAdsManager          scriptFromChartboostAdsManager;
	[SerializeField]
	private 	scrUNDEAD_StartappAdsManager             scriptFromStartappAdsManager;
	////////////// END Serialized Variables ///////////////
	
	
	
	
	//////////// SAVE DATA AND LOAD DATA FUNCIONS //////////////
	public void Save_AdsData()
	{
		// PERMANENT SAVING
		// Save Data through binary formatter
		BinaryFormatter formatter = new BinaryFormatter();
		using FileStream file  = File.Create(Application.persistentDataPath + "/adsData.dat");
		
		classAdsData data = new classAdsData();
		
		data.savedHasHumanDisabledAds = hasHumanDisabledAds;
		data.savedTimeOfLastSimpleUnityAd = timeOfLastSimpleUnityAd;
		data.savedTimeOfLastRewardedUnityAd = timeOfLastRewardedUnityAd;
		
		formatter.Serialize(file, data);
		
		file.Close();
		//  END Save Data through binary formatter
	}
	
	public void Load_AdsData()
	{
		// PERMANENT SAVING
		if (File.Exists(Application.persistentDataPath + "/adsData.dat")) 
		{
			// Load Data through binary formatter
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new classAdsDataBinder();
			using FileStream file  = File.Open(Application.persistentDataPath + "/adsData.dat", FileMode.Open);
			classAdsData data = (classAdsData)formatter.Deserialize(file);
			
			file.Close();
			//  END Load Data through binary formatter
			
			
			
			// the loaded Data of adsData
			hasHumanDisabledAds = data.savedHasHumanDisabledAds;
			timeOfLastSimpleUnityAd = data.savedTimeOfLastSimpleUnityAd;
			timeOfLastRewardedUnityAd = data.savedTimeOfLastRewardedUnityAd;
			// END the loaded Data of adsData
		}
		else
		{
			hasHumanDisabledAds = false; 
			timeOfLastSimpleUnityAd = System.DateTime.Now; // make at the beggining of gaming time
			// so the first unity ad can't be shown right away in the game
			timeOfLastRewardedUnityAd = System.DateTime.Now;
			Save_AdsData();
		}
	}
	//////////// END SAVE DATA AND LOAD DATA FUNCIONS //////////////
	
	
	
	
	public void ShowSimpleUnityAd()
	{
		scriptFromUnityAdsManager.PlayUnityAd_Simple();
	}
	
	public void ShowRewardedUnityAd()
	{
		scriptFromUnityAdsManager.PlayUnityAd_Rewarded();
	}
	
	public bool Get_IsUnityAdSimple_Ready()
	{
		return (scriptFromUnityAdsManager.Get_IsReadyUnityAd_Simple());
	}
	
	public bool Get_IsUnityAdRewarded_Ready()
	{
		return (scriptFromUnityAdsManager.Get_IsReadyUnityAd_Rewarded());
	}
	

	
	public void ShowStartApp_OfferWall()
	{
		scriptFromStartappAdsManager.Show_StartappAd_OfferWall();
	}
	
	public void ShowChartboost_Interstitial()
	{
		scriptFromChartboostAdsManager.ShowChartboostAd_Interstitial();
	}
	
	public bool Get_IsChartboostInterstitialCached()
	{
		return (scriptFromChartboostAdsManager.IsChartboostInterstitialAdCached());
	}
	
	public bool Get_HasHumanDisabledAds()
	{
		return hasHumanDisabledAds;
	}
	
	
	
	public void SetSave_HumanHasDisabledAds(bool newValue)
	{
		hasHumanDisabledAds = newValue;
		Save_AdsData();
	}
	
	public void SetSave_TimeOfLastSimpleUnityAdAsNow()
	{
		timeOfLastSimpleUnityAd = System.DateTime.Now;
		Save_AdsData();
	}
	
	public void SetSave_TimeOfLastRewardedUnityAdAsNow()
	{
		timeOfLastRewardedUnityAd = System.DateTime.Now;
		Save_AdsData();
	}
	
	
	public int Get_SecondsSinceLast_UnityAdsSimple()
	{
		return (int)(System.DateTime.Now.Subtract(timeOfLastSimpleUnityAd).TotalSeconds);
	}
	
	public int Get_SecondsSinceLast_UnityAdsRewarded()
	{
		return (int)(System.DateTime.Now.Subtract(timeOfLastRewardedUnityAd).TotalSeconds);
	}
	
	public bool Get_IsThereAvailableNetworkForRewardedAd()
	{
		if((Get_IsUnityAdRewarded_Ready () == true))
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public bool WatchRewardedVideoAdFromAvailableNetwork()
	{
		if((Get_IsUnityAdRewarded_Ready () == true))
		{
			ShowRewardedUnityAd();
			
			return true;
		}
		else
		{	
			return false;
		}
	}
}
