/*
 * Shows one of five cars in the garage at a time and lets the player step forwards or backwards
 * through them in a ring. Start gives each car a fixed index from 0 to 4 and picks the first car
 * from the name in the current label. change_next and change_back work out the neighbouring index
 * and hand it to the change coroutine. That coroutine swaps which car is active, rewrites the
 * label and shows the new car's lights after a one-second delay.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class garage_car_change2 : MonoBehaviour
{
	public Transform current_car;

	public Text current;

	public RawImage warning;

	public Text current_control;

	public Transform impreza;

	public Transform mazdarx8;

	public Transform pontiac;

	public Transform honda_s2000;

	public Transform bmw_e36;

	public GameObject impreza_lights;

	public GameObject mazdarx8_lights;

	public GameObject pontiac_lights;

	public GameObject honda_s2000_lights;

	public GameObject bmw_e36_lights;

	public GameObject impreza_anim;

	public GameObject mazdarx8_anim;

	public GameObject pontiac_anim;

	public GameObject honda_s2000_anim;

	public GameObject bmw_e36_anim;

	public int current_car_no;

	public int no_impreza;

	public int no_mazdarx8;

	public int no_pontiac;

	public int no_honda_s2000;

	public int no_bmw_e36;

	/// <summary>
	/// Every caller sets this to 1 just before change starts. change sets it back to 0 once the new
	/// car's lights come on.
	/// </summary>
	public int changing;

	/// <summary>
	/// Holds the garage_car_turn component. change switches it off while the old car is hidden and
	/// back on once the chosen car is active.
	/// </summary>
	public GameObject silindir;

	public virtual IEnumerator Start()
	{
		changing = 0;
		no_impreza = 0;
		no_mazdarx8 = 1;
		no_pontiac = 2;
		no_honda_s2000 = 3;
		no_bmw_e36 = 4;
		// Waits for the end of the first frame before reading the label, so text written to it
		// earlier in that frame is what gets matched.
		yield return new WaitForEndOfFrame();
		if (current.text != "New Text")
		{
			if (current.text == "impreza")
			{
				changing = 1;
				StartCoroutine_Auto(change(0));
			}
			else if (current.text == "mazdarx8")
			{
				changing = 1;
				StartCoroutine_Auto(change(1));
			}
			else if (current.text == "pontiac")
			{
				changing = 1;
				StartCoroutine_Auto(change(2));
			}
			else if (current.text == "honda_s2000")
			{
				changing = 1;
				StartCoroutine_Auto(change(3));
			}
			else if (current.text == "bmw_e36")
			{
				changing = 1;
				StartCoroutine_Auto(change(4));
			}
			else
			{
				// Any name other than the five known ones falls back to index 0, and the label is
				// rewritten to match.
				current.text = "impreza";
				changing = 1;
				StartCoroutine_Auto(change(0));
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void change_next()
	{
		changing = 1;
		transform.audio.Play();
		var v = current_car_no + 1;
		// Wraps forwards: from index 4 the next value is 5, which becomes 0.
		if (v > 4)
		{
			v = 0;
		}
		StartCoroutine_Auto(change(v));
	}

	public virtual void change_back()
	{
		changing = 1;
		transform.audio.Play();
		var v = current_car_no - 1;
		// Wraps backwards: from index 0 the value -1 becomes 4.
		if (v < 0)
		{
			v = 4;
		}
		StartCoroutine_Auto(change(v));
	}

	public virtual IEnumerator change(int car_no)
	{
		// On the first call current_car is still null, so nothing is hidden and the lights keep
		// their scene state.
		if (current_car != null)
		{
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = false;
			current_car.gameObject.SetActive(false);
			impreza_lights.SetActive(false);
			mazdarx8_lights.SetActive(false);
			pontiac_lights.SetActive(false);
			honda_s2000_lights.SetActive(false);
			bmw_e36_lights.SetActive(false);
		}
		if (car_no == 0)
		{
			impreza.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = impreza;
			current_car_no = no_impreza;
			// The label takes the Transform's object name, so Start only matches it later if that
			// name equals one of the strings it compares.
			current.text = current_car.name;
			impreza_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			impreza_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 1)
		{
			mazdarx8.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = mazdarx8;
			current_car_no = no_mazdarx8;
			current.text = current_car.name;
			mazdarx8_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			mazdarx8_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 2)
		{
			pontiac.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = pontiac;
			current_car_no = no_pontiac;
			current.text = current_car.name;
			pontiac_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			pontiac_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 3)
		{
			honda_s2000.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = honda_s2000;
			current_car_no = no_honda_s2000;
			current.text = current_car.name;
			honda_s2000_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			honda_s2000_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 4)
		{
			bmw_e36.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = bmw_e36;
			current_car_no = no_bmw_e36;
			current.text = current_car.name;
			bmw_e36_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			bmw_e36_lights.SetActive(true);
			changing = 0;
		}
	}

	public virtual void Main()
	{
	}
}
