/*
 * Manages a showroom of five cars indexed 0 to 4. change hides the current car and every light
 * object, shows the chosen car, re-enables the garage_car_turn component on silindir and plays
 * that car's animation. One second later it switches that car's lights on. Start restores the
 * selection named in the current text after the first frame. change_next and change_back cycle
 * through the indices with wraparound. changing is 1 while a switch is under way and 0 once the
 * lights are on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class garage_car_change : MonoBehaviour

{
	
	public  Transform current_car ;

	public  Text current ;

	public  RawImage warning ;

	public  Text current_control ;

	public  Transform fordfocus ;

	public  Transform impala ;

	public  Transform charger_1973 ;

	public  Transform golf_4 ;

	public  Transform peugeot_rcz ;

	public  GameObject peugeot_rcz_lights ;

	public  GameObject golf_4_lights ;

	public  GameObject charger_1973_lights ;

	public  GameObject impala_lights ;

	public  GameObject fordfocus_lights ;

	public  GameObject peugeot_rcz_anim ;

	public  GameObject golf_4_anim ;

	public  GameObject charger_1973_anim ;

	public  GameObject impala_anim ;

	public  GameObject fordfocus_anim ;

	public  int current_car_no ;

	public  int no_fordfocus ;

	public  int no_impala ;

	public  int no_charger_1973 ;

	public  int no_golf_4 ;

	public  int no_peugeot_rcz ;

	public  int changing ;

	public  GameObject silindir ;

	/// <summary>
	/// Waits for the end of the first frame before reading current.text. If the text is still "New
	/// Text", no car is shown. A known car name selects its index, and any other text is reset to
	/// fordfocus, index 0.
	/// </summary>
	public virtual IEnumerator  Start (){
		changing = 0;
		// These numbers must match the car_no branches in change, since change_next and
		// change_back step from current_car_no.
		no_fordfocus = 0;
		no_impala = 1;
		no_charger_1973 = 2;
		no_golf_4 = 3;
		no_peugeot_rcz = 4;
		yield return new WaitForEndOfFrame ();
		if (current.text != "New Text") {
			if (current.text == "fordfocus") {
				
				changing = 1;
				StartCoroutine_Auto (change (0));
			} else if (current.text == "impala") {
				
				changing = 1;
				StartCoroutine_Auto (change (1));
				
			} else if (current.text == "charger_1973") {
				
				changing = 1;
				StartCoroutine_Auto (change (2));
				
			} else if (current.text == "golf_4") {
				
				changing = 1;
				StartCoroutine_Auto (change (3));
				
			} else if (current.text == "peugeot_rcz") {
				
				changing = 1;
				StartCoroutine_Auto (change (4));
				
				
			} else {
				current.text = "fordfocus";
				changing = 1;
				StartCoroutine_Auto (change (0));
			}
		}
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  change_next (){
		changing = 1;
		transform.audio.Play ();
		// Wraps forward: after index 4 comes 0.
		var temp = current_car_no + 1;
		if (temp > 4) {
			temp = 0;
		}
		StartCoroutine_Auto (change (temp));
	}
	
	public virtual void  change_back (){
		changing = 1;
		transform.audio.Play ();
		// Wraps backward: before index 0 comes 4.
		var temp = current_car_no - 1;
		if (temp < 0) {
			temp = 4;
		}
		StartCoroutine_Auto (change (temp));
	}
	
	public virtual IEnumerator  change ( int car_no  ){
		// On the first call current_car is null, so nothing is hidden. After that, all five light
		// objects are switched off, not only the current car's.
		if (current_car != null) {
			(silindir.GetComponent ("garage_car_turn") as MonoBehaviour).enabled = false;
			current_car.gameObject.SetActive (false);
			fordfocus_lights.SetActive (false);
			impala_lights.SetActive (false);
			charger_1973_lights.SetActive (false);
			golf_4_lights.SetActive (false);
			peugeot_rcz_lights.SetActive (false);
		}
		if ((car_no == 0)) {
			fordfocus.gameObject.SetActive (true);
			(silindir.GetComponent ("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = fordfocus;
			current_car_no = no_fordfocus;
			// The label shows the GameObject's name, and Start's text matching relies on these
			// object names.
			current.text = current_car.name;
			fordfocus_anim.animation.Play ();
			// changing stays 1 during this one-second wait, until the lights come on.
			yield return new WaitForSeconds (1.0f);
			fordfocus_lights.SetActive (true);
			changing = 0;
		}
		if ((car_no == 1)) {
			impala.gameObject.SetActive (true);
			(silindir.GetComponent ("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = impala;
			current_car_no = no_impala;
			current.text = current_car.name;
			impala_anim.animation.Play ();
			yield return new WaitForSeconds (1.0f);
			impala_lights.SetActive (true);
			changing = 0;
		}
		if ((car_no == 2)) {
			charger_1973.gameObject.SetActive (true);
			(silindir.GetComponent ("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = charger_1973;
			current_car_no = no_charger_1973;
			current.text = current_car.name;
			charger_1973_anim.animation.Play ();
			yield return new WaitForSeconds (1.0f);
			charger_1973_lights.SetActive (true);
			changing = 0;
			
		}
		if ((car_no == 3)) {
			golf_4.gameObject.SetActive (true);
			(silindir.GetComponent ("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = golf_4;
			current_car_no = no_golf_4;
			current.text = current_car.name;
			golf_4_anim.animation.Play ();
			yield return new WaitForSeconds (1.0f);
			golf_4_lights.SetActive (true);
			changing = 0;
		}
		if ((car_no == 4)) {
			peugeot_rcz.gameObject.SetActive (true);
			(silindir.GetComponent ("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = peugeot_rcz;
			current_car_no = no_peugeot_rcz;
			current.text = current_car.name;
			peugeot_rcz_anim.animation.Play ();
			yield return new WaitForSeconds (1.0f);
			peugeot_rcz_lights.SetActive (true);
			changing = 0;
		}
	}

	public virtual void Main (){}
}
