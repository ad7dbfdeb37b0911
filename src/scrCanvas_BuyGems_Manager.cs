using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Controller for the buy-gems canvas. It offers a rewarded ad, two gem purchases and a one-time
/// like reward, and keeps the displayed gem total current while the canvas is enabled.
/// </summary>
public class scrCanvas_BuyGems_Manager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	#region Animator Triggers

	const string animTrigger_GemsHaveBeenBought = "animTrigger_GemsHaveBeenBought";
	const string animTrigger_Reset = "animTrigger_Reset";

	#endregion

	//-------------------------------------------------------------------------------------------------

	#region Singleton

	// このスクリプトのインスタンスを”instance”で参照できるようにする（インスタンスを1つだけ保持する）
	private static scrCanvas_BuyGems_Manager _instance;

	// Singleton pattern 
	public static scrCanvas_BuyGems_Manager instance
	{
		// Looks the instance up lazily and caches it. It returns null if no such component is in
		// the scene. A destroyed instance compares equal to null, so the lookup runs again.
		get
		{
			// _instanceが設定されていない場合、シーンをFindObjectOfType
			if (_instance == null)
			{
				_instance = FindObjectOfType<scrCanvas_BuyGems_Manager>();
			}
			return _instance;
		}
	}

	#endregion

	//-------------------------------------------------------------------------------------------------

	#region Inspector spot proprieties

	[SerializeField] private CanvasGroup canvasGroup_LikeOnFacebookButtonPanel;
	/// <summary>
	/// Asks the player to confirm liking the game; opened only while the saved like flag is false.
	/// </summary>
	[SerializeField] private GameObject questionHumanAToLikeOnFacebookPanel_GO;
	[SerializeField] private GameObject noRewardedAdsAvailablePanel_GO;

	[SerializeField] private Text title_text;
	[SerializeField] private Text ammountOfGemsInBank_text;

	#endregion

	//-------------------------------------------------------------------------------------------------

	private bool showSpendGemsCanvasAfterClosingBuyGemsCanvas;

	//-------------------------------------------------------------------------------------------------

	#region Inspector spot proprieties receiving gems

	[SerializeField] private GameObject gemsHaveBeenBoughtPanel_GO;
	[SerializeField] private Text ammountOfGemsThatHaveBeenBought_text;

	[SerializeField] private Animator thisAnimator;

	#endregion

	//-------------------------------------------------------------------------------------------------

	// Use this for initialization
	private void OnEnable ()
	{
		// Disable the “Human A to like game on Facebook” panel, in case it was enabled
		questionHumanAToLikeOnFacebookPanel_GO.SetActive(false);

		// Disable “no rewarded ads available” panel, in case it was enabled
		noRewardedAdsAvailablePanel_GO.SetActive(false);

		// Disable “the player was given gems” panel , in case it was enabled
		gemsHaveBeenBoughtPanel_GO.SetActive(false);

		// Runs every time the canvas is shown, so the like button reflects the saved flag even
		// after it changed elsewhere.
		if( !scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanLikedOnFacebook() )
		{
			// Show “like on Facebook” button
			canvasGroup_LikeOnFacebookButtonPanel.alpha = 1f;
			// Alpha 0 with blocksRaycasts off hides the button and makes it unclickable while its
			// object stays active.
			canvasGroup_LikeOnFacebookButtonPanel.blocksRaycasts = true;
		}
		else
		{
			// Reset “Like on Facebook” button
			canvasGroup_LikeOnFacebookButtonPanel.alpha = 0f;
			canvasGroup_LikeOnFacebookButtonPanel.blocksRaycasts = false;
		}

		// Set ammount of gems
		ammountOfGemsInBank_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();

		// Subscribe to the action to update the ammount of gems when gems are taken or given
		scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged += Reaction_DoWhenAmmountOfGemsChanges;
	}

	//-------------------------------------------------------------------------------------------------

	private void OnDisable()
	{
		scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged -= Reaction_DoWhenAmmountOfGemsChanges;
	}

	//-------------------------------------------------------------------------------------------------

	public void ShowCanvasSpendGemsAfterClosingBuyGemsCanvas (bool _afterClosingBuyGemsCanvasShowSpendGemsCanvas)
	{
		// The flag persists until set again; only the in-game branch of the close button reads it.
		showSpendGemsCanvasAfterClosingBuyGemsCanvas = _afterClosingBuyGemsCanvasShowSpendGemsCanvas;
	}

	//-------------------------------------------------------------------------------------------------

	public bool Get_ShowSpendGemsCanvasAfterClosingBuyGemsCanvas ()
	{
		return showSpendGemsCanvasAfterClosingBuyGemsCanvas;
	}

	//-------------------------------------------------------------------------------------------------
	// On Click

	public void DoOnClick_CloseBuyGemsCanvas()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// The active scene name is compared with the names from the settings. In any other scene,
		// closing does nothing.
		if ( SceneManager.GetActiveScene().name.Equals( scrUNDEAD_DeveloperGameSettings.instance.Get_StartSceneStringName() ) )
				scrStartScene_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();

		else if ( SceneManager.GetActiveScene().name.Equals( scrUNDEAD_DeveloperGameSettings.instance.Get_InGamesSceneStringName() ) )
		{
			// In-game, the flag decides whether closing returns to the spend-gems canvas or to the
			// main canvas.
			if (showSpendGemsCanvasAfterClosingBuyGemsCanvas)
					scrInGame_CanvasesManager.instance.ActivateSpendGemsCanvas();
			else 	scrInGame_CanvasesManager.instance.ActivateMainCanvas_HideAllOtherCanavases();
		}
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_WatchRewardedAdButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Check if any network is available for playing a rewarded ad
		if( scrUNDEAD_SAVED_GlobalAdsManager.instance.Get_IsThereAvailableNetworkForRewardedAd() )
				scrUNDEAD_SAVED_GlobalAdsManager.instance.WatchRewardedVideoAdFromAvailableNetwork();
		else 	noRewardedAdsAvailablePanel_GO.SetActive(true);
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_PurchaseGems100Button()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrUNDEAD_IAP_Manager.instance.BuyConsumable_Gems100();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_PurchaseGems100_NoAds_Button()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		scrUNDEAD_IAP_Manager.instance.BuyConsumable_Gems100_NoAds();
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_LikeOnFacebookButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Check if HUMAN has already liked the game on Facebook, otherwise Activate the “Human A to like game on Facebook”
		if( !scrUNDEAD_SAVED_UtilityStatistics.instance.Get_HasHumanLikedOnFacebook() )
			questionHumanAToLikeOnFacebookPanel_GO.SetActive(true);
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_NoRewardedAdsAvailableOKorCloseButtons()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Disable the “No Rewarded Ads Available Panel” panel
		noRewardedAdsAvailablePanel_GO.SetActive(false);
	}

	//-------------------------------------------------------------------------------------------------
	// HUMAN replied from “Human A to like game on Facebook” panel, because he wants to like the game

	public void DoOnClick_LikeOnFacebookButtonYES()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Disable the “like on Facebook” button
		canvasGroup_LikeOnFacebookButtonPanel.alpha = 0f;
		// The button is hidden before the reward is granted. The saved flag checked by the like
		// button also stops the panel from reopening, so the reward is paid once.
		canvasGroup_LikeOnFacebookButtonPanel.blocksRaycasts = false;

		// First Disable the “Human A to like game on Facebook” panel

		questionHumanAToLikeOnFacebookPanel_GO.SetActive(false);

		// Then Initialize HUMAN has Liked the game on Facebook
		scrUNDEAD_SAVED_UtilityStatistics.instance.SetSave_HasHumanLikedOnFacebook(true);

		// Increase ammount of gems by gems for liking game on Facebook
		scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems( scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_LikingOnFacebook() );

		// Open Facebook page of the game
		Application.OpenURL("https://www.facebook.com/example-game-page-000000000000000/");
	}

	//-------------------------------------------------------------------------------------------------
	// HUMAN replied from “Human A to like game on Facebook” panel, because he does NOT want to like the game

	public void DoOnClick_LikeOnFacebookButtonNO()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Disable the “Human A to like game on Facebook” panel
		questionHumanAToLikeOnFacebookPanel_GO.SetActive(false);
	}

	//-------------------------------------------------------------------------------------------------

	public void DoOnClick_CloseLikeOnFacebookButton()
	{
		// Play sound of click of UI button
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_EachUIButtonClick();

		// Disable the “Human A to like game on Facebook” panel
		questionHumanAToLikeOnFacebookPanel_GO.SetActive(false);
	}

	//-------------------------------------------------------------------------------------------------
	// Action Reactions

	private void Reaction_DoWhenAmmountOfGemsChanges()
	{
		//Change ammount of gems that player has in the store
		ammountOfGemsInBank_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();
	}

	//-------------------------------------------------------------------------------------------------
	// Panels animations

	public void ShowGemsHaveBeenBoughtPanel(int _ammountOfGemsThatHaveBeenBought)
	{
		gemsHaveBeenBoughtPanel_GO.SetActive(true);
		// For example, 100 is shown as "+100".
		ammountOfGemsThatHaveBeenBought_text.text = "+" + _ammountOfGemsThatHaveBeenBought.ToString();
		// Play animation
		thisAnimator.SetTrigger(animTrigger_GemsHaveBeenBought);
	}

	//-------------------------------------------------------------------------------------------------

	public void PlaySfxForGemsBought()
	{
		scrUNDEAD_GlobalAudioManager.instance.PlaySFX_GemsEarned();
	}

	//-------------------------------------------------------------------------------------------------

	public void CloseGemsHaveBeenBoughtPanel()
	{
		// Disable gems have been bought panel
		thisAnimator.SetTrigger(animTrigger_Reset);
		// The method is called by name, so renaming ClosePanelAfterSomeTime silently stops the
		// panel from closing. The reset trigger is set now and again after 0.5 seconds, when the
		// panel is also deactivated.
		Invoke ("ClosePanelAfterSomeTime", 0.5f);
	}

	//-------------------------------------------------------------------------------------------------

	private void ClosePanelAfterSomeTime ()
	{
		// Change animation
		thisAnimator.SetTrigger(animTrigger_Reset);
		// Disable “the player was given gems” panel
		gemsHaveBeenBoughtPanel_GO.SetActive(false);
	}

	//-------------------------------------------------------------------------------------------------
}
