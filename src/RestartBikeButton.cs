/*
 * Pressing the button sets controlHub's restartBike to true, and a coroutine sets it back to false
 * after 0.2 seconds, giving a short pulse; releasing does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;

public class RestartBikeButton : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{

	public controlHub _controlHud;

	bool reset;

	public void OnPointerUp(PointerEventData eventData)
	{
		//Do Nothing
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{


		reset = true;

		_controlHud.restartBike = reset;
	

		StartCoroutine(ResetResetButon());
	}
	

	IEnumerator ResetResetButon(){

				yield return new WaitForSeconds(.2f) ; 
				reset = false;
		
				_controlHud.restartBike = reset;
	}
}
