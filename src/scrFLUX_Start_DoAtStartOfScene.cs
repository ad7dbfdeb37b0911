/*
 * Runs the start scene's setup once, in Start. It calls each manager's initializer through its
 * singleton getter in a fixed order: canvases, audio button image, gem gift, then gem counter
 * text.
 */
using UnityEngine;

public class scrFLUX_Start_DoAtStartOfScene : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	#region Singleton

	// このスクリプトのインスタンスを”instance”で参照できるようにする（インスタンスを1つだけ保持する）
	private static scrFLUX_Start_DoAtStartOfScene _instance;

	// Singleton pattern 
	public static scrFLUX_Start_DoAtStartOfScene instance
	{
		get
		{
			// _instanceが設定されていない場合、シーンをFindObjectOfType
			if (_instance == null)
			{
				_instance = FindObjectOfType<scrFLUX_Start_DoAtStartOfScene>();
			}
			return _instance;
		}
	}

	#endregion

	//-------------------------------------------------------------------------------------------------

	private void Start ()
	{
		// Start runs after the Awake and OnEnable of objects loaded with the scene. An active gem
		// counter is therefore already subscribed to gem changes when its Initialize writes the
		// first value.
		scrStartScene_CanvasesManager.instance.DoAtStartOfScene ();
		scrCanvas_StartMain_AudioButtonManager.instance.DoAtStartOfScene();
		scrStartScene_GemsGiftManager.instance.Initialize();
		scrCanvas_StartMain_AmmountOfGemsInBankManager.instance.Initialize();
	}

	//-------------------------------------------------------------------------------------------------
}
