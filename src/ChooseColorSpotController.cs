/*
 * Hovering over this color spot for more than 0.3 seconds selects it. The picker's number panel is
 * set up for this color, and a card of this color with number value 3 is sent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ChooseColorSpotController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler{

	[SerializeField]
	private CardColor cardColor;
	[SerializeField]
	private ChooseCardMenuController chCardCtrl;
	private float selectingThreshold = 0.3f;
	private float _pointerHoverTime = 0;


	public void OnPointerEnter (PointerEventData eventData){
		StartCoroutine ("trackPointer");
	}

	public void OnPointerExit (PointerEventData eventData){
		_pointerHoverTime = 0;
		// Leaving resets the hover time, so the delay counts from the latest entry.
		StopCoroutine ("trackPointer");
	}

	private IEnumerator trackPointer(){

		while (true) {
			// Unscaled time keeps the delay running even when Time.timeScale is 0.
			_pointerHoverTime += Time.unscaledDeltaTime;
			if (_pointerHoverTime > selectingThreshold) {
				handleTouch ();
				break;
			} else {
				yield return null;
			}
		}
	}

	private void handleTouch(){
		chCardCtrl.showChooseNumberPanel (cardColor);
		chCardCtrl.setCardColor (cardColor);
		chCardCtrl.setCardNumber (4);
		chCardCtrl.setCard ();
	}

}
