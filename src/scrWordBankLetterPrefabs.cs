/*
 * Defines the serializable data for one stage: a name, an index, a stage type, three words, an
 * array of letters with their positions for each word, and a sprite. Unity serializes these
 * classes as plain public fields, so the scrStagesWithCharacteristics lists can be filled in the
 * inspector.
 */
using UnityEngine;
using System;


#region Custom Class

[Serializable]
public class class_BankLetters
{
	public char letterCharacter;
	public int indexOfLetterInWord;
}

#endregion 


[Serializable]
public class class_StageCharacteristics
{
	
	public string nameOfStage;
	public int indexOfStage;
	
	public enumTypeOfStage typeOfStage;
	
	public string word01;
	public string word02;
	public string word03;
	
	/// <summary>
	/// One array per word; the constructor stores the arrays it is given as they are, without
	/// checking them against the word strings.
	/// </summary>
	public class_BankLetters[] arrayLetterWithCharacteristics_Word01;
	public class_BankLetters[] arrayLetterWithCharacteristics_Word02;
	public class_BankLetters[] arrayLetterWithCharacteristics_Word03;
	
	public Sprite imageForStage;
	
	
	
	/// <summary>
	/// Assigns each argument to the field with the matching role; the array parameters are named as
	/// prefabs, but they are stored in the letter-characteristic fields.
	/// </summary>
	public class_StageCharacteristics(string _nameOfStage, 
	                                  int _indexOfStage,
	                                  enumTypeOfStage _typeOfStage,
	                                  string _word01,
	                                  string _word02,
	                                  string _word03,
	                                  class_BankLetters[] _arrayLetterPrefabs_Word01,
	                                  class_BankLetters[] _arrayLetterPrefabs_Word02,
	                                  class_BankLetters[] _arrayLetterPrefabs_Word03, 
	                                  Sprite _imageForStage) 
	{
		this.nameOfStage = _nameOfStage;
		this.indexOfStage = _indexOfStage;
		this.typeOfStage = _typeOfStage;
		this.word01 = _word01;
		this.word02 = _word02;
		this.word03 = _word03;
		this.arrayLetterWithCharacteristics_Word01 = _arrayLetterPrefabs_Word01;
		this.arrayLetterWithCharacteristics_Word02 = _arrayLetterPrefabs_Word02;
		this.arrayLetterWithCharacteristics_Word03 = _arrayLetterPrefabs_Word03;
		this.imageForStage = _imageForStage;
		
	}
	
}
