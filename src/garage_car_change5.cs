/*
 * Shows one of five garage cars at a time, stepping forward or back through them with wrap-around.
 * When the scene starts, it restores the car whose name the label holds. Start, change_next and
 * change_back all set changing to 1 and launch the change coroutine. That coroutine hides the
 * previous car and all lights, shows the new car and plays its animation, then one second later
 * turns its lights on and sets changing back to 0. Callers such as sagagit5 only ask for a switch
 * while changing is 0. The car order is porsche_911, dodge_challenger, mustang_gt500, lamborgini,
 * bugatti, as indexes 0 to 4.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class garage_car_change5: MonoBehaviour {

    /// <summary>
    /// The car shown now. change hides a previous car only when this is non-null, so the first
    /// switch hides nothing unless this was set in the Inspector.
    /// </summary>
    public Transform current_car;

    /// <summary>
    /// Label holding the shown car's GameObject name; Start matches it to pick the first car, and
    /// change rewrites it on every switch.
    /// </summary>
    public Text current;

    public RawImage warning;

    public Text current_control;

    public Transform porsche_911;

    public Transform dodge_challenger;

    public Transform mustang_gt500;

    public Transform lamborgini;

    public Transform bugatti;

    /// <summary>
    /// Every change switches all five lights objects off, and switches on only the new car's
    /// lights, after its one-second wait.
    /// </summary>
    public GameObject porsche_911_lights;

    public GameObject dodge_challenger_lights;

    public GameObject mustang_gt500_lights;

    public GameObject lamborgini_lights;

    public GameObject bugatti_lights;

    /// <summary>
    /// Each object's legacy Animation component is played when its car is shown.
    /// </summary>
    public GameObject porsche_911_anim;

    public GameObject dodge_challenger_anim;

    public GameObject mustang_gt500_anim;

    public GameObject lamborgini_anim;

    public GameObject bugatti_anim;

    /// <summary>
    /// Index 0 to 4 of the shown car, used as the base for the next and back steps.
    /// </summary>
    public int current_car_no;

    /// <summary>
    /// Start sets these index constants to 0 through 4, in the same order that change tests car_no.
    /// </summary>
    public int no_porsche_911;

    public int no_dodge_challenger;

    public int no_mustang_gt500;

    public int no_lamborgini;

    public int no_bugatti;

    /// <summary>
    /// 1 from the moment a switch is requested until the new car's lights come on, otherwise 0.
    /// </summary>
    public int changing;

    public GameObject silindir;

    public virtual IEnumerator Start() {
        changing = 0;
        no_porsche_911 = 0;
        no_dodge_challenger = 1;
        no_mustang_gt500 = 2;
        no_lamborgini = 3;
        no_bugatti = 4;
        // The label is read only after the first frame has finished.
        yield return new WaitForEndOfFrame();
        // The exact text "New Text" leaves the garage empty. Any other text picks a car by exact
        // name match.
        if (current.text != "New Text") {
            if (current.text == "porsche_911") {
                changing = 1;
                StartCoroutine_Auto(change(0));
            } else {
                if (current.text == "dodge_challenger") {
                    changing = 1;
                    StartCoroutine_Auto(change(1));
                } else {
                    if (current.text == "mustang_gt500") {
                        changing = 1;
                        StartCoroutine_Auto(change(2));
                    } else {
                        if (current.text == "lamborgini") {
                            changing = 1;
                            StartCoroutine_Auto(change(3));
                        } else {
                            if (current.text == "bugatti") {
                                changing = 1;
                                StartCoroutine_Auto(change(4));

                            }
                            else {
                                // An unrecognised name falls back to porsche_911, and the label is
                                // rewritten to match.
                                current.text = "porsche_911";
                                changing = 1;
                                StartCoroutine_Auto(change(0));
                            }
                        }
                    }
                }
            }
        }
    }

    // Update is called once per frame
    public virtual void Update() {}

    public virtual void change_next() {
        // Setting changing before the coroutine starts means later touches in the same frame
        // already see 1 and are refused by sagagit5.
        changing = 1;
        transform.audio.Play();
        int a = current_car_no + 1;
        // Wraps past the last car: from 4, a becomes 5 and then 0.
        if (a > 4) {
            a = 0;
        }
        StartCoroutine_Auto(change(a));
    }

    public virtual void change_back() {
        changing = 1;
        transform.audio.Play();
        int a = current_car_no - 1;
        // Wraps before the first car: from 0, a becomes -1 and then 4.
        if (a < 0) {
            a = 4;
        }
        StartCoroutine_Auto(change(a));
    }

    public virtual IEnumerator change(int car_no) {
        // Stops the garage_car_turn component on silindir and clears every car's lights, not just
        // the current car's.
        if (current_car != null) {
            (silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = false;
            current_car.gameObject.SetActive(false);
            porsche_911_lights.SetActive(false);
            dodge_challenger_lights.SetActive(false);
            mustang_gt500_lights.SetActive(false);
            lamborgini_lights.SetActive(false);
            bugatti_lights.SetActive(false);
        }
        // Each branch follows the same order: show the car, resume turning, record it, relabel,
        // animate, wait, light up, clear changing. A car_no outside 0 to 4 matches no branch, so
        // changing stays 1; callers here pass only 0 to 4.
        if (car_no == 0) {
            porsche_911.gameObject.SetActive(true);
            (silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
            current_car = porsche_911;
            current_car_no = no_porsche_911;
            // The label gets the Transform's name, which is the text Start's checks compare
            // against.
            current.text = current_car.name;
            porsche_911_anim.animation.Play();
            // changing stays 1 through this one-second wait, so switch requests are refused until
            // the lights come on.
            yield return new WaitForSeconds(1f);
            porsche_911_lights.SetActive(true);
            changing = 0;
        }
        if (car_no == 1) {
            dodge_challenger.gameObject.SetActive(true);
            (silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
            current_car = dodge_challenger;
            current_car_no = no_dodge_challenger;
            current.text = current_car.name;
            dodge_challenger_anim.animation.Play();
            yield return new WaitForSeconds(1f);
            dodge_challenger_lights.SetActive(true);
            changing = 0;
        }
        if (car_no == 2) {
            mustang_gt500.gameObject.SetActive(true);
            (silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
            current_car = mustang_gt500;
            current_car_no = no_mustang_gt500;
            current.text = current_car.name;
            mustang_gt500_anim.animation.Play();
            yield return new WaitForSeconds(1f);
            mustang_gt500_lights.SetActive(true);
            changing = 0;
        }
        if (car_no == 3) {
            lamborgini.gameObject.SetActive(true);
            (silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
            current_car = lamborgini;
            current_car_no = no_lamborgini;
            current.text = current_car.name;
            lamborgini_anim.animation.Play();
            yield return new WaitForSeconds(1f);
            lamborgini_lights.SetActive(true);
            changing = 0;
        }
        if (car_no == 4) {
            bugatti.gameObject.SetActive(true);
            (silindir.GetComponent("garage_car_turn") as MonoBehaviour).enabled = true;
            current_car = bugatti;
            current_car_no = no_bugatti;
            current.text = current_car.name;
            bugatti_anim.animation.Play();
            yield return new WaitForSeconds(1f);
            bugatti_lights.SetActive(true);
            changing = 0;
        }
    }

    public virtual void Main() {}
}
