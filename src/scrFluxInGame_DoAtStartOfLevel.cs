/*
 * A lazily found scene singleton whose Start begins the in-game flow by calling the stage start-up
 * sequence on the stage-start component.
 */
using UnityEngine;

public class scrFluxInGame_DoAtStartOfLevel : MonoBehaviour {

	//Singleton methodology
	private static scrFluxInGame_DoAtStartOfLevel _instance;

	public static scrFluxInGame_DoAtStartOfLevel instance {
		get {
			if(_instance ==null)
			{
				
				_instance = GameObject.FindObjectOfType<scrFluxInGame_DoAtStartOfLevel>();
			}
			return _instance;

		}
	}
	void Start () {

		scrFluxInGame_DoAtStartOfStage.instance.DoAtStartOfStage();

	}
}
