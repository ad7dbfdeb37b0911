/*
 * Two stage kinds: RELATIVE is 0 and the default value, and OBSERVE is 1.
 */
using UnityEngine;

public enum enumTypeOfStage {
	RELATIVE,
	OBSERVE
}
