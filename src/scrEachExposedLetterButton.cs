/*
 * A letter button that acts on pointer down while the exposed-letters panel is clickable. It plays
 * a sound, adds its character with its panel and letter indices to the constructed word and plays
 * an effect at its panel. It then deactivates its own GameObject so it cannot be pressed again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class scrEachExposedLetterButton : MonoBehaviour, IPointerDownHandler {

	[SerializeField] char characterRepresented;
	[SerializeField] int indexOfPanelOfExposedLetterButton;
	/// <summary>
	/// Stays -100 until Set_IndexOfLetterInWord runs; that value is passed on unchanged.
	/// </summary>
	[SerializeField] int indexOfLetterInWord = -100;

	void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
	{
		if(scrCanvasInGame_ExposedLetters_Manager.instance.Get_IsExposedLettersPanelClickable())
		{
			//play sfx
			scrUNDEAD_GlobalAudioManager.instance.PlaySFX_InGameClickedExposedLetter();


			//add letter to word && show it couple of seconds later
			scrConstructedWord_LettersManager.instance.AddLetterToConstructedWord(characterRepresented, indexOfPanelOfExposedLetterButton, indexOfLetterInWord);

			//play vfx
			scrInGame_VisualFxManager.instance.PlayVFX_HumanFingeredExposedLetter(indexOfPanelOfExposedLetterButton);

			//disappear letter
			gameObject.SetActive(false);

		}
	}

	public char Get_CharacterRepresented()
	{
		return characterRepresented;
	}

	public void Set_IndexOfLetterInWord(int _indexOfLetterInWord)
	{
		indexOfLetterInWord = _indexOfLetterInWord;
	}

	public int Get_IndexOfLetterInWord()
	{
		return indexOfLetterInWord;
	}

}
