/*
 * Keeps one loader alive across scene loads and starts asynchronous scene loads by name, each one
 * in its own coroutine on that persistent object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scrUNDEAD_AsynchLoaderManager : MonoBehaviour {

	#region Singleton
	
	private static scrUNDEAD_AsynchLoaderManager _instance;
	
	public static scrUNDEAD_AsynchLoaderManager instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<scrUNDEAD_AsynchLoaderManager>();
			}
			return _instance;
		}
		
	}

	void Awake()
	{
		
		// The first instance, or the one already cached, takes the slot and survives scene loads;
		// any later copy in a newly loaded scene destroys itself.
		if(_instance == null || _instance == this)
		{
			_instance = this;
			
			DontDestroyOnLoad(this.gameObject);

		}
		else
		{
			Destroy(this.gameObject);
		}
	}


	#endregion





	public void AsynchLoadScene(string _nameOfSceneToLoad)
	{
		StartCoroutine(corouAsyncLoadLevel(_nameOfSceneToLoad));
	}

	IEnumerator corouAsyncLoadLevel(string _nameOfSceneToLoad)
	{
		AsyncOperation async = SceneManager.LoadSceneAsync(_nameOfSceneToLoad);
		yield return async;
	}
}
