/*
 * Drives the start scene's gem gift display. Animator triggers switch it between the ready and
 * taken looks, and the countdown text is shown or hidden to match. StartUpdatingTimer sets a flag
 * and starts a coroutine that recomputes the time left from the saved time of the last gift every
 * tenth of a second. StopUpdatingTimer clears the flag, so the loop ends at its next check. The
 * situation methods only change visuals and do not consult the timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class scrCanvas_StartMain_GemsGiftManager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	#region Singleton

	// このスクリプトのインスタンスを”instance”で参照できるようにする（インスタンスを1つだけ保持する）
	private static scrCanvas_StartMain_GemsGiftManager _instance;

	// Singleton pattern 
	public static scrCanvas_StartMain_GemsGiftManager instance
	{
		get
		{
			// _instanceが設定されていない場合、シーンをFindObjectOfType
			if (_instance == null)
			{
				_instance = FindObjectOfType<scrCanvas_StartMain_GemsGiftManager>();
			}
			return _instance;
		}
	}

	#endregion

	//-------------------------------------------------------------------------------------------------

	#region Animator Triggers

	const string animTrigger_GiftIsReady = "animTrigger_GiftIsReady";
	const string animTrigger_GiftTaken = "animTrigger_GiftTaken";

	#endregion

	//-------------------------------------------------------------------------------------------------

	#region Inspector Spot Properties

	[SerializeField] private Animator thisAnimator;

	[SerializeField] private GameObject gemImage_GO;
	[SerializeField] private GameObject boxImage_GO;

	[SerializeField] private Text timeRemaining_text;

	#endregion

	//-------------------------------------------------------------------------------------------------

	private bool isTimerUpdatingEnabled = true;

	//-------------------------------------------------------------------------------------------------

	public void ActivateGiftNotReadySituation ()
	{
		timeRemaining_text.enabled = true;
	}

	//-------------------------------------------------------------------------------------------------

	public void ActivateGiftReadySituation ()
	{
		// The countdown text stays hidden from the moment the gift is ready until
		// ActivateGiftNotReadySituation enables it again.
		timeRemaining_text.enabled = false;
		thisAnimator.SetTrigger(animTrigger_GiftIsReady);
	}

	//-------------------------------------------------------------------------------------------------

	public void ActivateGiftTakenSituation ()
	{
		thisAnimator.SetTrigger(animTrigger_GiftTaken);
	}

	//-------------------------------------------------------------------------------------------------

	public void StartUpdatingTimer ()
	{
		isTimerUpdatingEnabled = true;
		StartCoroutine( corouUpdateTimer() );
	}

	//-------------------------------------------------------------------------------------------------

	public void StopUpdatingTimer ()
	{
		// The coroutine is not stopped directly; it sees the cleared flag after its current 0.1 s
		// wait and then exits.
		isTimerUpdatingEnabled = false;
	}

	//-------------------------------------------------------------------------------------------------

	IEnumerator corouUpdateTimer ()
	{
		// This value is read once each time the coroutine starts, so a changed setting applies
		// only from the next StartUpdatingTimer.
		int secondsBetweenGemsGift = scrUNDEAD_DeveloperGameSettings.instance.Get_SecondsBetweenGemsGift();

		while  ( isTimerUpdatingEnabled )
		{
			// ดึง DATE+TIME ของการวันเวลาที่ผู้เล่นรับอัญมณีสุดท้าย // Get DATE+TIME off last time player took gems from Gems Gift
			System.DateTime dateTimeGettingLastGemsGift = scrUNDEAD_SAVED_GemsManager.instance.Get_DateTimeOfLastGemsGift();

			// ค้นหา [จำนวนวินาที] ทีผ่านไปหลังจากที่การรับอัญมณีสุดท้าย // Get ammount of seconds passed until last time player took gemss from Gems Gift
			int secondsPassedSinceLastTakingOfGemsGift = (int)System.DateTime.Now.Subtract(dateTimeGettingLastGemsGift).TotalSeconds;

			// ค้นหาจำนวนวินาทีก่อนที่ Gems Gift มีแล้ว // Get ammount of seconds until next time player can take gems from Gems Gift
			int secondsUntilNextTakingOfGemsGift = secondsBetweenGemsGift - secondsPassedSinceLastTakingOfGemsGift;

			// แปลง [จำนวนวินาที] ให้อยู่ใน format ของ [เวลา] ที่ถูกต้อง
			// Convert AmmountOfSeconds to AmmountOfTime available to be displayed on screen

			if( secondsUntilNextTakingOfGemsGift < 0 )
			   timeRemaining_text.text = "00:00:00";
			else
			{
				// For example, with 3600 s between gifts and 1000 s passed, 2600 s remain;
				// TotalMinutes truncates to 43 and Seconds is 20, giving "43:20". Hours are folded
				// into the minutes, so 7200 s shows "120:00".
				System.TimeSpan ts = System.TimeSpan.FromSeconds( secondsUntilNextTakingOfGemsGift );
				timeRemaining_text.text = string.Format("{0:D2}:{1:D2}", (int)ts.TotalMinutes, ts.Seconds);
			}

			yield return new WaitForSeconds (0.1f);
		}
	}

	//-------------------------------------------------------------------------------------------------
}
