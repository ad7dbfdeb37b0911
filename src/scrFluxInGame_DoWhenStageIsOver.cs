/*
 * Empty Start and Update; attaching this component adds no behavior.
 */
using UnityEngine;

public class scrFluxInGame_DoWhenStageIsOver : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}


}
