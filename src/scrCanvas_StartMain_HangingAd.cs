using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a swinging panel with a random game ad on the start screen.
/// </summary>
public class scrCanvas_StartMain_HangingAd : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	private const int ammountOfStagesCompletedBeforeShowingHangingAd = 49;
	/// <summary>
	/// Chance, once eligible, that the ad is shown. Random.Range(0f, 1f) below 0.7 means about 70
	/// percent.
	/// </summary>
	private const float probabilityOfHangingAdAppearing = 0.7f;
	private const float timeForHangingAdToSwing = 2f;

	//-------------------------------------------------------------------------------------------------

	[SerializeField] private GameObject hangingAdPanel_GO;
	[SerializeField] private Button hangingAd_button;

	private int indexOfGameAdHanging;
	/// <summary>
	/// The swing runs between +3.5 and -3.5 degrees around Z.
	/// </summary>
	private Vector3 initialRotationOfhangingAdPanel = new Vector3(0f, 0f, 3.5f);

	/// <summary>
	/// Must hold at least one entry when the ad is shown; Random.Range(0, 0) gives index 0 and the
	/// lookup would throw.
	/// </summary>
	[SerializeField] List<class_HangingAds> listClassHangingAds = new List<class_HangingAds>();

	//-------------------------------------------------------------------------------------------------

	private void Awake ()
	{
		// Check if player has passed ammount of stages necessary to see hanging ad
		if( scrUNDEAD_SAVED_StageProgressionManager.instance.Get_AmountOfStagesCompleted_FromPLayerPrefs()
			>= ammountOfStagesCompletedBeforeShowingHangingAd )
		{
			// Get random value
			float randomValue = Random.Range (0f, 1f);

			// If random value is within probability of appearance, then set ad and start swinging panel
			if( randomValue < probabilityOfHangingAdAppearing )
					SetGameAdAndStartSwinging();
			else 	hangingAdPanel_GO.SetActive(false);
		}
		else 		hangingAdPanel_GO.SetActive(false);
	}

	//-------------------------------------------------------------------------------------------------

	private void SetGameAdAndStartSwinging()
	{
		// Initialize rotation for panel to start with
		hangingAdPanel_GO.transform.rotation = Quaternion.Euler( initialRotationOfhangingAdPanel );

		// Get an ad game randomly
		indexOfGameAdHanging = Random.Range(0, listClassHangingAds.Count);

		// Set hanging ad game sprite
		hangingAd_button.image.sprite = listClassHangingAds[indexOfGameAdHanging].spriteOfHangingAd;

		// Adding tween to rotate the panel
		LeanTween.rotate( hangingAdPanel_GO, -initialRotationOfhangingAdPanel,
						  timeForHangingAdToSwing ).setLoopPingPong();
	}

	//-------------------------------------------------------------------------------------------------
	// ON CLICK

	public void DoOnClick_HangingAd ()
	{
		// Opens a link only when the stored index is inside the list, so an index outside the list
		// opens nothing.
		for (int i = 0; i < listClassHangingAds.Count; i++)
		{
			if ( i == indexOfGameAdHanging )
			{
				Application.OpenURL(listClassHangingAds[indexOfGameAdHanging].URL);
				break;
			}
		}
	}

	//-------------------------------------------------------------------------------------------------
}
