/*
 * Spins the loading indicator while its object is active. Each enable starts a coroutine that
 * rotates the RectTransform a little every frame until the object leaves the active hierarchy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scrCanvas_StartLoading_LoadingRevolverManager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	[SerializeField] private RectTransform rectTrans_LoadingRevolver;
	[SerializeField] private Vector3 rotationVelocity;

	//-------------------------------------------------------------------------------------------------

	// Use this for initialization
	private void OnEnable ()
	{
		StartCoroutine( corouRotateLoadingRevolver() );
	}

	//-------------------------------------------------------------------------------------------------

	IEnumerator corouRotateLoadingRevolver()
	{
		while (gameObject.activeInHierarchy)
		{
			// Multiplying by deltaTime makes rotationVelocity Euler degrees per second, whatever
			// the frame rate; for example, (0,0,-180) turns the indicator half a circle each
			// second.
			rectTrans_LoadingRevolver.Rotate(Time.deltaTime * rotationVelocity);
			yield return null;
		}
	}

	//-------------------------------------------------------------------------------------------------
}
