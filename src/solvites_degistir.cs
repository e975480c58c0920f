/*
 * trigger_change_left finds the shift_gear_menu on /Canvas/sagvites and asks it for a left shift.
 */
using UnityEngine;

[System.Serializable]
public class solvites_degistir: MonoBehaviour {
    public virtual void Start() {}

    public virtual void Update() {}

    public virtual void trigger_change_left() {
        ((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(shift_gear_menu))) as shift_gear_menu).changeToBackLeft();
    }

    public virtual void Main() {}
}
