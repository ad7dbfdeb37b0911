/*
 * Lists stage bonus kinds in three groups of three, one member per word 01 to 03 in each group,
 * numbered 0 to 8.
 */
using UnityEngine;

public enum TypeOfStageBonus {	IS_WORD_01_REVEALED,
	IS_WORD_02_REVEALED,
	IS_WORD_03_REVEALED,

	AMMOUNT_OF_LETTERS_REVEALED_WORD_01,
	AMMOUNT_OF_LETTERS_REVEALED_WORD_02,
	AMMOUNT_OF_LETTERS_REVEALED_WORD_03,

	ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_01,
	ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_02,
	ARE_EXTRA_LETTERS_VANISHED_FOR_WORD_03
}
