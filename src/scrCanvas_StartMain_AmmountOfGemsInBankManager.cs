/*
 * Keeps the start scene's gem counter text in step with the saved gem total. Initialize writes the
 * current total once. While the component is enabled it listens to the gem manager's static change
 * event, and on each change it rewrites the text and briefly pulses its size. A static getter
 * finds and caches the scene's instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrCanvas_StartMain_AmmountOfGemsInBankManager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	#region Singleton

	// このスクリプトのインスタンスを”instance”で参照できるようにする（インスタンスを1つだけ保持する）
	private static scrCanvas_StartMain_AmmountOfGemsInBankManager _instance;

	// Singleton pattern 
	public static scrCanvas_StartMain_AmmountOfGemsInBankManager instance
	{
		get
		{
			// _instanceが設定されていない場合、シーンをFindObjectOfType
			if (_instance == null)
			{
				// Finds the first active instance in the scene and caches it; the lookup runs
				// again only while the cache is null.
				_instance = FindObjectOfType<scrCanvas_StartMain_AmmountOfGemsInBankManager>();
			}
			return _instance;
		}
	}

	#endregion

	//-------------------------------------------------------------------------------------------------

	#region Inspector Spot Properties

	[SerializeField] private Text ammountOfGems_text;

	#endregion

	//-------------------------------------------------------------------------------------------------

	private void OnEnable ()
	{
		// Subscribe to the action to update the ammount of gems when gems are taken or given
		scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged += Reaction_DoWhenAmmountOfGemsChanges;
	}

	//-------------------------------------------------------------------------------------------------

	private void OnDisable()
	{
		// This pairs with the subscription in OnEnable, so a disabled or destroyed counter is no
		// longer called by the static event.
		scrUNDEAD_SAVED_GemsManager.Action_OnAmmountOfGemsChanged -= Reaction_DoWhenAmmountOfGemsChanges;
	}

	//-------------------------------------------------------------------------------------------------

	public void Initialize ()
	{
		// Set ammount of gems
		ammountOfGems_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();
	}

	//-------------------------------------------------------------------------------------------------

	private void Reaction_DoWhenAmmountOfGemsChanges()
	{
		//Change ammount of gems that player has in the store
		ammountOfGems_text.text = scrUNDEAD_SAVED_GemsManager.instance.Get_CurrentAmmountOfGems().ToString();

		// Grows the text to 1.3 times its current scale over 0.3 s, then ping-pongs back once, a
		// pulse of about 0.6 s.
		LeanTween.scale( ammountOfGems_text.gameObject, ammountOfGems_text.transform.localScale * 1.3f, 0.3f ).setLoopPingPong(1);
	}

	//-------------------------------------------------------------------------------------------------
}
