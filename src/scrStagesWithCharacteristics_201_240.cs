using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Inspector-filled data for stages 201–240. The list is returned by reference, so callers that
/// edit it change this component's data.
/// </summary>
public class scrStagesWithCharacteristics_201_240 : MonoBehaviour {



	// NOTES:
	//
	// Enum enumTypeOfStage => used to determine Theme of the stage [ system will use that theme for background and other sprites accordingly ]
	//
	//
	// Rules for LETTERS:
	//
	// NOTE: character will be lower case, system will auto convert them to TitleCase -  first character to upper case
	//
	// Allowed characters:01 // abcdefghijklmnopqrstuvwxyz [up to 26 letters total] // some letters are used a lot more than other. ( e, t, a, o, i, n, s, r, h,  ...   w, y, z, x)
	//
	// Some letters/characters have their own scale size:   i  j  l 
	//
	// an empty space will give a Dash incomplete sprite facility [ sprite will be like a "_____" ] - so something like "- - _ _ _"
	//




	[SerializeField] private List<class_StageCharacteristics> listOfCharacteristicsPerStage_201_240 = new List<class_StageCharacteristics>();




	#region For External Get - IEnumerator
	
	public List<class_StageCharacteristics> Get_ListOfCharacteristicsPerStage_201_240()
	{
		return listOfCharacteristicsPerStage_201_240;
	}
	
	#endregion
	
}
