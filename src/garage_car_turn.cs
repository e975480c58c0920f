/*
 * Rotates its object about the local y axis at 40 degrees per second, scaled by Time.deltaTime so
 * the speed does not depend on frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class garage_car_turn: MonoBehaviour {
    private int done;

    private int done1;

    public Text current_car;

    // Use this for initialization
    public virtual void Start() {
        done = 0;
        done1 = 0;
    }

    public virtual void Update() {
        transform.Rotate(0, 40 * Time.deltaTime, 0);
    }

    public virtual void Main() {}
}
