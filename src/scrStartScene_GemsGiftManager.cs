using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Keeps the free-gems button in step with the saved time of the last gift, checking it once a
/// second.
/// </summary>
public class scrStartScene_GemsGiftManager : MonoBehaviour {

	#region Singleton

	private static scrStartScene_GemsGiftManager _instance;

	public static scrStartScene_GemsGiftManager instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<scrStartScene_GemsGiftManager>();
			}
			return _instance;
		}

	}

	#endregion



	/// <summary>
	/// The state last pushed to the gift panel. The loop compares against it so the panel is
	/// updated only when eligibility changes.
	/// </summary>
	private bool isHumanEligibleForGemsGift;

	// Use this for initialization
	public void Initialize () {

		if(IsHumanEligibleForGemsGift())
		{
			// YES!!!
			isHumanEligibleForGemsGift = true;

			// DO stuff for the X timer - Button, the text, the anim effects
			scrCanvas_StartMain_GemsGiftManager.instance.ActivateGiftReadySituation();
			// When the gift is ready, the countdown is stopped. Otherwise, the countdown runs
			// until the next check finds the gift due.
			scrCanvas_StartMain_GemsGiftManager.instance.StopUpdatingTimer();
		}
		else
		{
			// NO!!!
			isHumanEligibleForGemsGift = false;

			// DO stuff for the X timer - Button, the text, the anim effects
			scrCanvas_StartMain_GemsGiftManager.instance.ActivateGiftNotReadySituation();
			scrCanvas_StartMain_GemsGiftManager.instance.StartUpdatingTimer();
		}

		// Started on every Initialize call. A second call runs a second loop, since none is
		// stopped here.
		StartCoroutine(corouUpdateGemsGiftPanel());
	}


	// every 1 sec do a check for if the Human can receive the gamesGift or not.
	IEnumerator corouUpdateGemsGiftPanel()
	{
		while(true)
		{
			if(IsHumanEligibleForGemsGift())
			{
				if(isHumanEligibleForGemsGift == false)
				{
					isHumanEligibleForGemsGift = true;

					// DO stuff for the X timer - Button, the text, the anim effects
					scrCanvas_StartMain_GemsGiftManager.instance.ActivateGiftReadySituation();
					scrCanvas_StartMain_GemsGiftManager.instance.StopUpdatingTimer();
				}
			}
			else
			{
				if(isHumanEligibleForGemsGift == true)
				{
					isHumanEligibleForGemsGift = false;

					// DO stuff for the X timer - Button, the text, the anim effects
					scrCanvas_StartMain_GemsGiftManager.instance.ActivateGiftNotReadySituation();
					scrCanvas_StartMain_GemsGiftManager.instance.StartUpdatingTimer();
				}
			}

			yield return new WaitForSeconds(1f);
		}
	}


	// this function is used when the Human gets into the StartScMenu,
	// and when the GemsGiftHasBeenTimedOut !!
	private bool IsHumanEligibleForGemsGift()
	{
		DateTime timeOfEarningGemsGift = scrUNDEAD_SAVED_GemsManager.instance.Get_DateTimeOfLastGemsGift();

		// The cast drops the fractions. Eligible only when strictly greater: with a setting of
		// 3600, a gap of 3600.9 seconds gives 3600 and is not yet eligible. A saved time in the
		// future gives a negative count and stays ineligible.
		int secondsSinceEarningGemsGift = (int)(DateTime.Now.Subtract(timeOfEarningGemsGift).TotalSeconds);

		if(secondsSinceEarningGemsGift > scrUNDEAD_DeveloperGameSettings.instance.Get_SecondsBetweenGemsGift())
		{
			return true;
		}
		else
		{
			return false;
		}
	}


	public void HumanPressedGetGemsGiftButton()
	{
		// Uses the flag cached by the loop, which can lag the clock by up to one second.
		if(isHumanEligibleForGemsGift)
		{
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_GemsEarned();

			// Give the GEMS !!!
			// keep track of the DateTimeOfLastGemsGift
			scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems(scrUNDEAD_DeveloperGameSettings.instance.Get_AmmountOfGemsToGiveAsGiftAtStartScene());
			// Saving the time of the gift restarts the wait. The loop then sees ineligibility on
			// its next tick and flips the panel back to the countdown.
			scrUNDEAD_SAVED_GemsManager.instance.SetSave_DateTimeOfLastGemsGift(DateTime.Now);

			scrCanvas_StartMain_GemsGiftManager.instance.ActivateGiftTakenSituation();
		}
		else
		{
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

			// A press while the gift is not ready opens the gem shop instead.
			scrStartScene_CanvasesManager.instance.Activate_BuyGemsCanvas();
		}
	}


}
