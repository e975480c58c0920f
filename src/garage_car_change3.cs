/*
 * Keeps one of five garage cars on display and cycles through them in a fixed ring of indices 0 to
 * 4. Start reads the car name from the current label once the first frame ends. It then runs the
 * change coroutine for the matching index, or for index 0 if the name is unknown. change_next and
 * change_back play this object's audio and step the index with wraparound. Every switch goes
 * through change, which hides the old car and all five light objects before activating the new
 * one.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class garage_car_change3 : MonoBehaviour
{
	public Transform current_car;

	public Text current;

	public RawImage warning;

	public Text current_control;

	public Transform mith_eclipse;

	public Transform vw_scirocco;

	public Transform nissan350z;

	public Transform mercedes_benz;

	public Transform mazdarx7;

	public GameObject mith_eclipse_lights;

	public GameObject vw_scirocco_lights;

	public GameObject nissan350z_lights;

	public GameObject mercedes_benz_lights;

	public GameObject mazdarx7_lights;

	public GameObject mith_eclipse_anim;

	public GameObject vw_scirocco_anim;

	public GameObject nissan350z_anim;

	public GameObject mercedes_benz_anim;

	public GameObject mazdarx7_anim;

	public int current_car_no;

	public int no_mith_eclipse;

	public int no_vw_scirocco;

	public int no_nissan350z;

	public int no_mercedes_benz;

	public int no_mazdarx7;

	/// <summary>
	/// Is 1 from the moment a switch is requested until the new car's lights appear. Only change
	/// resets it to 0.
	/// </summary>
	public int changing;

	public GameObject silindir;

	/// <summary>
	/// Declared as a coroutine so it can yield. The five index fields are assigned here, which
	/// overrides any values set in the inspector.
	/// </summary>
	public virtual IEnumerator Start()
	{
		changing = 0;
		no_mith_eclipse = 0;
		no_vw_scirocco = 1;
		no_nissan350z = 2;
		no_mercedes_benz = 3;
		no_mazdarx7 = 4;
		yield return new WaitForEndOfFrame();
		// While the label still reads "New Text", no car is activated.
		if (current.text != "New Text")
		{
			if (current.text == "mith_eclipse")
			{
				changing = 1;
				StartCoroutine_Auto(change(0));
			}
			else if (current.text == "vw_scirocco")
			{
				changing = 1;
				StartCoroutine_Auto(change(1));
			}
			else if (current.text == "nissan350z")
			{
				changing = 1;
				StartCoroutine_Auto(change(2));
			}
			else if (current.text == "mercedes_benz")
			{
				changing = 1;
				StartCoroutine_Auto(change(3));
			}
			else if (current.text == "mazdarx7")
			{
				changing = 1;
				StartCoroutine_Auto(change(4));
			}
			else
			{
				// An unknown name is replaced by the first car's name before that car is shown.
				current.text = "mith_eclipse";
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
		// Index 4 plus one gives 5, which wraps to 0.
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
		// Index 0 minus one gives -1, which wraps to 4.
		var v = current_car_no - 1;
		if (v < 0)
		{
			v = 4;
		}
		StartCoroutine_Auto(change(v));
	}

	public virtual IEnumerator change(int car_no)
	{
		if (current_car != null)
		{
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = false;
			current_car.gameObject.SetActive(false);
			mith_eclipse_lights.SetActive(false);
			vw_scirocco_lights.SetActive(false);
			nissan350z_lights.SetActive(false);
			mercedes_benz_lights.SetActive(false);
			mazdarx7_lights.SetActive(false);
		}
		if (car_no == 0)
		{
			mith_eclipse.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = mith_eclipse;
			current_car_no = no_mith_eclipse;
			// Writes the active object's name, not a fixed string, into the label that Start
			// compares.
			current.text = current_car.name;
			// Plays the legacy Animation component on this car's anim object.
			mith_eclipse_anim.animation.Play();
			// The lights stay hidden for one second after the animation starts. changing stays 1
			// until then.
			yield return new WaitForSeconds(1f);
			mith_eclipse_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 1)
		{
			vw_scirocco.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = vw_scirocco;
			current_car_no = no_vw_scirocco;
			current.text = current_car.name;
			vw_scirocco_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			vw_scirocco_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 2)
		{
			nissan350z.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = nissan350z;
			current_car_no = no_nissan350z;
			current.text = current_car.name;
			nissan350z_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			nissan350z_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 3)
		{
			mercedes_benz.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = mercedes_benz;
			current_car_no = no_mercedes_benz;
			current.text = current_car.name;
			mercedes_benz_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			mercedes_benz_lights.SetActive(true);
			changing = 0;
		}
		if (car_no == 4)
		{
			mazdarx7.gameObject.SetActive(true);
			(silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
			current_car = mazdarx7;
			current_car_no = no_mazdarx7;
			current.text = current_car.name;
			mazdarx7_anim.animation.Play();
			yield return new WaitForSeconds(1f);
			mazdarx7_lights.SetActive(true);
			changing = 0;
		}
	}

	public virtual void Main()
	{
	}
}
