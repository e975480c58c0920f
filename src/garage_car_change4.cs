/*
 * Rotates the garage display through five cars, keeping one active at a time and indexing them 0
 * to 4. Start waits one frame and then shows the car whose name is in the current label, or the
 * first car if the name is unknown. change_next and change_back compute the adjacent index with
 * wraparound and start the change coroutine. change turns off the old car, its lights and the turn
 * component on silindir. It then enables the chosen car, records its index and name, plays its
 * animation and turns its lights on one second later.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class garage_car_change4 : MonoBehaviour
{
	public Transform current_car;

	public Text current;

	public RawImage warning;

	public Text current_control;

	public Transform corvette;

	public Transform aston_martin_v8;

	public Transform bmw;

	public Transform skyline;

	public Transform audi_r8;

	public GameObject corvette_lights;

	public GameObject aston_martin_v8_lights;

	public GameObject bmw_lights;

	public GameObject skyline_lights;

	public GameObject audi_r8_lights;

	public GameObject corvette_anim;

	public GameObject aston_martin_v8_anim;

	public GameObject bmw_anim;

	public GameObject skyline_anim;

	public GameObject audi_r8_anim;

	/// <summary>
	/// Index of the car on display. It is copied from the matching no_ field in change and read by
	/// change_next and change_back.
	/// </summary>
	public int current_car_no;

	public int no_corvette;

	public int no_aston_martin_v8;

	public int no_bmw;

	public int no_skyline;

	public int no_audi_r8;

	public int changing;

	public GameObject silindir;

	public virtual IEnumerator Start()
	{
		// The indices below fix the ring order: corvette 0, aston_martin_v8 1, bmw 2, skyline 3,
		// audi_r8 4.
		changing = 0;
		no_corvette = 0;
		no_aston_martin_v8 = 1;
		no_bmw = 2;
		no_skyline = 3;
		no_audi_r8 = 4;
		yield return new WaitForEndOfFrame();
		// Only a label changed from "New Text" triggers the first car display.
		if (current.text != "New Text")
		{
			if (current.text == "corvette")
			{
				changing = 1;
				StartCoroutine_Auto(change(0));
			}
			else if (current.text == "aston_martin_v8")
			{
				changing = 1;
				StartCoroutine_Auto(change(1));
			}
			else if (current.text == "bmw")
			{
				changing = 1;
				StartCoroutine_Auto(change(2));
			}
			else if (current.text == "skyline")
			{
				changing = 1;
				StartCoroutine_Auto(change(3));
			}
			else if (current.text == "audi_r8")
			{
				changing = 1;
				StartCoroutine_Auto(change(4));
			}
			else
			{
				// Unrecognised names reset the label and fall back to index 0.
				current.text = "corvette";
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
		// Plays the AudioSource on this object for each step.
		transform.audio.Play();
		var v = current_car_no + 1;
		// Stepping forwards past index 4 returns to 0.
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
		// Stepping backwards past index 0 returns to 4.
		if (v < 0)
		{
			v = 4;
		}
		StartCoroutine_Auto(change(v));
	}

	public virtual IEnumerator change(int car_no)
	{
		// Skipped on the first call because no car is shown yet.
		if (current_car != null)
		{
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = false;
			current_car.gameObject.SetActive(false);
			corvette_lights.SetActive(false);
			aston_martin_v8_lights.SetActive(false);
			bmw_lights.SetActive(false);
			skyline_lights.SetActive(false);
			audi_r8_lights.SetActive(false);
		}
		if (car_no == 0)
		{
			corvette.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = corvette;
			current_car_no = no_corvette;
			// Copies the object name into the label, which is what Start matches on a later start.
			current.text = current_car.name;
			corvette_anim.animation.Play();
			// Lights come on only after this one-second wait, and changing stays 1 until they do.
			yield return new WaitForSeconds(1f);
			corvette_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 1)
		{
			aston_martin_v8.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = aston_martin_v8;
			current_car_no = no_aston_martin_v8;
			current.text = current_car.name;
			aston_martin_v8_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			aston_martin_v8_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 2)
		{
			bmw.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = bmw;
			current_car_no = no_bmw;
			current.text = current_car.name;
			bmw_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			bmw_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 3)
		{
			skyline.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = skyline;
			current_car_no = no_skyline;
			current.text = current_car.name;
			skyline_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			skyline_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 4)
		{
			audi_r8.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = audi_r8;
			current_car_no = no_audi_r8;
			current.text = current_car.name;
			audi_r8_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			audi_r8_lights.SetActive(true);
			changing = 0;
		}
	}

	public virtual void Main()
	{
	}
}
