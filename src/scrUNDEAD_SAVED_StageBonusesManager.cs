/*
 * Keeps per-stage bonus state in a singleton that survives scene loads: for each of three words in
 * a stage, whether it is revealed, how many letters are revealed, and whether extra letters are
 * vanished. The first instance's Awake loads stageBonuses.dat from the persistent data path, or
 * builds and saves defaults if the file is missing. Every setter call rewrites the whole file, so
 * memory and disk stay in step. Public methods take stage numbers starting at 1 and word numbers 1
 * to 3.
 */
using UnityEngine; 
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;



/// <summary>
/// Stored by BinaryFormatter, which matches fields by name and the type by full name in the binder,
/// so renaming either stops existing save files from loading.
/// </summary>
[Serializable]
class classBonusesPerStage
{
	public bool 		isWord01Revealed;
	public bool 		isWord02Revealed;
	public bool 		isWord03Revealed;

	public int			ammountLettersRevealedInWord01;
	public int			ammountLettersRevealedInWord02;
	public int			ammountLettersRevealedInWord03;

	public bool			areExtraLettersVanishedFor_Word01;
	public bool			areExtraLettersVanishedFor_Word02;
	public bool			areExtraLettersVanishedFor_Word03;


	public classBonusesPerStage()
	{
		isWord01Revealed = false;
		isWord02Revealed = false;
		isWord03Revealed = false;
		
		ammountLettersRevealedInWord01 = 0;
		ammountLettersRevealedInWord02 = 0;
		ammountLettersRevealedInWord03 = 0;
		
		areExtraLettersVanishedFor_Word01 = false;
		areExtraLettersVanishedFor_Word02 = false;
		areExtraLettersVanishedFor_Word03 = false;
	}
}



// construct to save data to save classes with data of stage bonuses
[Serializable]  
class classSavedStageBonusesData
{
	/// <summary>
	/// The initializer gives a non-null list, but saving replaces it with the manager's own list.
	/// </summary>
	public List<classBonusesPerStage>	savedListOfStageBonuses = new List<classBonusesPerStage>();
}



// only lets the stage bonuses data types be read back from the save file
sealed class classSavedStageBonusesDataBinder : SerializationBinder
{
	public override Type BindToType(string assemblyName, string typeName)
	{
		// Only the type name is compared and the assembly name is ignored. The List and array
		// types are listed because a serialized List carries its items in an internal array of the
		// element type.
		foreach (Type allowedType in new Type[] { typeof(classSavedStageBonusesData), typeof(List<classBonusesPerStage>), typeof(classBonusesPerStage), typeof(classBonusesPerStage[]) })
		{
			if (typeName == allowedType.FullName)
				return allowedType;
		}
		// Any other type makes Deserialize throw, and the exception leaves
		// Load_BonusesPerStageData and therefore Awake.
		throw new SerializationException("Unexpected type in stage bonuses data: " + typeName);
	}
}



public class scrUNDEAD_SAVED_StageBonusesManager : MonoBehaviour 
{	
	// instance of this script
	private static scrUNDEAD_SAVED_StageBonusesManager _instance;
	/// <summary>
	/// Falls back to a scene search when accessed before Awake has stored the instance.
	/// </summary>
	public static scrUNDEAD_SAVED_StageBonusesManager instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<scrUNDEAD_SAVED_StageBonusesManager> ();
			}
			return _instance;
		}
	}
	// END instance of this script
	
	
	
	// for temp usage classes
	List<classBonusesPerStage> listBonusesPerStageClasses = new List<classBonusesPerStage>();
	
	
	
	/// <summary>
	/// Loading runs only for the instance that wins the singleton check, so a duplicate that is
	/// about to be destroyed never reads or writes the file.
	/// </summary>
	void Awake()
	{	
		// avoids destroying an instance that already exists in game
		if (_instance == null || _instance == this) {
			_instance = this;
			Load_BonusesPerStageData ();
			DontDestroyOnLoad(this.gameObject);
		}
		else{
			Destroy(this.gameObject);
		}
	}
	// END avoids destroying an instance that already exists in game
	
	
	/////////////////// GET SAVE DATA FUNCTIONS FOR EACH VARIABLE SEPARATELY ///////////////////
	public void SetSave_ValueInListOfBonusesPerStage(int indexOfStage, TypeOfStageBonus typeOfBonusToChange, bool newValueBool, int newValueInt)
	{
		// The enum value picks which field changes, and only one of newValueBool or newValueInt is
		// read. An unlisted value changes nothing but still triggers a save.
		switch(typeOfBonusToChange)
		{
		case TypeOfStageBonus.IS_WORD_01_REVEALED:
			// Stage numbers start at 1: stage 1 maps to element 0. A number outside the list
			// throws before anything is saved.
			listBonusesPerStageClasses[indexOfStage - 1].isWord01Revealed = newValueBool;
			break;
			
		case TypeOfStageBonus.IS_WORD_02_REVEALED:
			listBonusesPerStageClasses[indexOfStage - 1].isWord02Revealed = newValueBool;
			break;
			
		case TypeOfStageBonus.IS_WORD_03_REVEALED:
			listBonusesPerStageClasses[indexOfStage - 1].isWord03Revealed = newValueBool;
			break;
			
		case TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_01:
			listBonusesPerStageClasses[indexOfStage - 1].ammountLettersRevealedInWord01 = newValueInt;
			break;
			
		case TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_02:
			listBonusesPerStageClasses[indexOfStage - 1].ammountLettersRevealedInWord02 = newValueInt;
			break;
			
		case TypeOfStageBonus.AMMOUNT_OF_LETTERS_REVEALED_WORD_03:
			listBonusesPerStageClasses[indexOfStage - 1].ammountLettersRevealedInWord03 = newValueInt;
			break;
			
		case TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_01:
			listBonusesPerStageClasses[indexOfStage - 1].areExtraLettersVanishedFor_Word01 = newValueBool;
			break;
			
		case TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_02:
			listBonusesPerStageClasses[indexOfStage - 1].areExtraLettersVanishedFor_Word02 = newValueBool;
			break;
			
		case TypeOfStageBonus.ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_03:
			listBonusesPerStageClasses[indexOfStage - 1].areExtraLettersVanishedFor_Word03 = newValueBool;
			break;
		}
		
		// Saves on every change, even when the value is the same as before.
		Save_BonusesPerStageData();
	}
	
	
	public bool Get_IsSpecificWordRevealed(int indexOfStage, int indexOfWord)
	{
		switch (indexOfWord)
		{
		case 1:
			return listBonusesPerStageClasses[indexOfStage - 1].isWord01Revealed;

		case 2:
			return listBonusesPerStageClasses[indexOfStage - 1].isWord02Revealed;

		case 3:
			return listBonusesPerStageClasses[indexOfStage - 1].isWord03Revealed;

		default:
			// A word number outside 1 to 3 only prints a message and returns false, so callers
			// cannot tell it apart from an unrevealed word.
			print("ERROR!!!!!");
			return false;
		}	
	}
	
	public int Get_AmmountOfLettersRevealedInSpecificWord(int indexOfStage, int indexOfWord)
	{
		switch (indexOfWord)
		{
		case 1:
			return listBonusesPerStageClasses[indexOfStage - 1].ammountLettersRevealedInWord01;
			
		case 2:
			return listBonusesPerStageClasses[indexOfStage - 1].ammountLettersRevealedInWord02;
			
		case 3:
			return listBonusesPerStageClasses[indexOfStage - 1].ammountLettersRevealedInWord03;
			
		default:
			print("ERROR!!!!!");
			// Returns -1 for a word number outside 1 to 3, unlike the boolean getters, which
			// return false.
			return -1;
		}	
	}
	
	public bool Get_AreExtraLettersVanishedForSpecificWord(int indexOfStage, int indexOfWord)
	{
		switch (indexOfWord)
		{
		case 1:
			return listBonusesPerStageClasses[indexOfStage - 1].areExtraLettersVanishedFor_Word01;
			
		case 2:
			return listBonusesPerStageClasses[indexOfStage - 1].areExtraLettersVanishedFor_Word02;
			
		case 3:
			return listBonusesPerStageClasses[indexOfStage - 1].areExtraLettersVanishedFor_Word03;
			
		default:
			print("ERROR!!!!!");
			return false;
		}	
	}
	/////////////////// END GET SAVE DATA FUNCTIONS FOR EACH VARIABLE SEPARATELY ///////////////////
	
	
	
	
	//////////// SAVE DATA AND LOAD DATA FUNCIONS //////////////
	public void Save_BonusesPerStageData()
	{
		// PERMANENT SAVING
		// Save Data through binary formatter
		BinaryFormatter formatter = new BinaryFormatter();
		using FileStream file  = File.Create(Application.persistentDataPath + "/stageBonuses.dat");
		
		classSavedStageBonusesData data = new classSavedStageBonusesData();
		
		// Assigns the live list by reference, so the data object writes exactly what the manager
		// holds.
		data.savedListOfStageBonuses = listBonusesPerStageClasses;
		
		formatter.Serialize(file, data);
		
		file.Close();
		//  END Save Data through binary formatter
	}
	
	public void Load_BonusesPerStageData()
	{
		// PERMANENT SAVING
		if (File.Exists(Application.persistentDataPath + "/stageBonuses.dat")) 
		{
			// Load Data through binary formatter
			BinaryFormatter formatter = new BinaryFormatter();
			// The binder must be set before Deserialize so that only the stage bonus types can be
			// built from the file.
			formatter.Binder = new classSavedStageBonusesDataBinder();
			using FileStream file  = File.Open(Application.persistentDataPath + "/stageBonuses.dat", FileMode.Open);
			classSavedStageBonusesData data = (classSavedStageBonusesData)formatter.Deserialize(file);
			
			file.Close();
			//  END Load Data through binary formatter
			
			listBonusesPerStageClasses = data.savedListOfStageBonuses;
			// Pads a list saved with fewer stages up to the current stage count. For example, with
			// 10 saved entries and 12 stages, this adds default entries at indices 10 and 11.
			// Saved entries beyond the count are kept, and the padded entries reach disk only on
			// the next save.
			for (int _i = listBonusesPerStageClasses.Count; _i < scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages(); _i++) 
			{
				listBonusesPerStageClasses.Add(new classBonusesPerStage());
			}
		}
		else
		{
			for (int _i = 0; _i < scrUNDEAD_DeveloperGameSettings.instance.Get_TotalAmmountOfStages(); _i++) 
			{
				listBonusesPerStageClasses.Add(new classBonusesPerStage());
			}
			// Starting values for a new file: stage 1 gets 3 letters revealed in word 1 and 1 in
			// words 2 and 3, and stages 2 to 4 get 1 in each word. This needs at least four
			// stages, or the indexing throws.
			listBonusesPerStageClasses[0].ammountLettersRevealedInWord01 = 3;
			listBonusesPerStageClasses[0].ammountLettersRevealedInWord02 = 1;
			listBonusesPerStageClasses[0].ammountLettersRevealedInWord03 = 1;
			
			listBonusesPerStageClasses[1].ammountLettersRevealedInWord01 = 1;
			listBonusesPerStageClasses[1].ammountLettersRevealedInWord02 = 1;
			listBonusesPerStageClasses[1].ammountLettersRevealedInWord03 = 1;
			
			listBonusesPerStageClasses[2].ammountLettersRevealedInWord01 = 1;
			listBonusesPerStageClasses[2].ammountLettersRevealedInWord02 = 1;
			listBonusesPerStageClasses[2].ammountLettersRevealedInWord03 = 1;
			
			listBonusesPerStageClasses[3].ammountLettersRevealedInWord01 = 1;
			listBonusesPerStageClasses[3].ammountLettersRevealedInWord02 = 1;
			listBonusesPerStageClasses[3].ammountLettersRevealedInWord03 = 1;
			
			// Writes the defaults at once, so later launches take the load branch.
			Save_BonusesPerStageData();
		}
	}
	//////////// END SAVE DATA AND LOAD DATA FUNCIONS //////////////
}
