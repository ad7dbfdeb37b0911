using UnityEngine;

/// <summary>
/// Keeps exactly one of the sound-on and sound-off images active to match the saved audio setting.
/// </summary>
public class scrCanvas_StartMain_AudioButtonManager : MonoBehaviour
{
	//-------------------------------------------------------------------------------------------------

	#region Singleton

	// このスクリプトのインスタンスを”instance”で参照できるようにする（インスタンスを1つだけ保持する）
	private static scrCanvas_StartMain_AudioButtonManager _instance;

	// Singleton pattern 
	public static scrCanvas_StartMain_AudioButtonManager instance
	{
		get
		{
			// _instanceが設定されていない場合、シーンをFindObjectOfType
			if (_instance == null)
			{
				_instance = FindObjectOfType<scrCanvas_StartMain_AudioButtonManager>();
			}
			return _instance;
		}
	}

	#endregion

	//-------------------------------------------------------------------------------------------------

	#region Inspector Spot Properties

	[SerializeField] private GameObject audioOnImage_GO;
	[SerializeField] private GameObject audioOffImage_GO;

	#endregion

	//-------------------------------------------------------------------------------------------------

	public void DoAtStartOfScene ()
	{
		// Set proper audio buton visual (sound on or sound off)
		if ( scrPREF_AudioSettings.instance.Get_IsAudioOn() )
		{
			// Sound is on, so activate sound on image
			audioOnImage_GO.SetActive(true);
			audioOffImage_GO.SetActive(false);
		}
		else
		{
			// Sound is off, so activate sound off image
			audioOnImage_GO.SetActive(false);
			audioOffImage_GO.SetActive(true);
		}
	}

	//-------------------------------------------------------------------------------------------------

	private void Update ()
	{
		// Set proper audio buton visual (sound on or sound off)
		if ( scrPREF_AudioSettings.instance.Get_IsAudioOn() )
		{
			// Check if sound on image is disabled
			if( !audioOnImage_GO.activeInHierarchy )
			{
				// The toggle button only changes the preference. This per-frame check swaps the
				// images on the next frame and calls SetActive only when the shown image is wrong.
				audioOnImage_GO.SetActive(true);
				audioOffImage_GO.SetActive(false);
			}
		}
		else
		{
			// Check if sound off image is disabled
			if( !audioOffImage_GO.activeInHierarchy )
			{
				audioOnImage_GO.SetActive(false);
				audioOffImage_GO.SetActive(true);
			}
		}
	}

	//-------------------------------------------------------------------------------------------------
}
