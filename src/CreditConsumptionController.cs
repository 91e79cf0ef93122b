/*
 * After Start, removes one credit every 60 seconds and saves the new value. Disabling the
 * component stops this.
 */
using UnityEngine;
using System.Collections;

public class CreditConsumptionController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("consumeCredit");
	}

	void OnDisable(){
		StopCoroutine ("consumeCredit");
	}
	
	IEnumerator consumeCredit () {

		while(true ) {

			// WaitForSeconds counts scaled time.
			yield return new WaitForSeconds(60);

			GlobalVariables.playerCredit--;

			SecurePlayerPrefs.SetString ("playerCredit", GlobalVariables.playerCredit.ToString ());
		}
	}	
}
