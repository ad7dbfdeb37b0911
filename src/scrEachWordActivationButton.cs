/*
 * A pointer click passes the inspector-set word index to the active-word manager, which makes that
 * word active.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class scrEachWordActivationButton : MonoBehaviour, IEventSystemHandler, IPointerClickHandler { 

	[SerializeField] int indexOfWordToActivate;


	void IPointerClickHandler.OnPointerClick(PointerEventData eventData) 
	{
		scrActiveWordManager.instance.SetSpecificWordAsActive(indexOfWordToActivate);
	}



}
