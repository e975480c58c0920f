/*
 * Sends touches to shift_gear_menu. A ray from cam hitting a "sagvites"-tagged object asks for
 * changeToBackRight, and one hitting "solvites" asks for changeToBackLeft. Both happen only while
 * shift_gear_menu.changing is 0.
 */
using UnityEngine;

[System.Serializable]
public class sagvitesray: MonoBehaviour {
    public object change_next;

    public shift_gear_menu shift_gear_menu;

    public Camera cam;

    /// <summary>
    /// changeToBackRight requires locker2 to be 1, so it is set before that call.
    /// shift_gear_menu.wait clears it again.
    /// </summary>
    public int locker2;

    /// <summary>
    /// Set together with locker2 and cleared only in Start.
    /// </summary>
    public int locker3;

    public int count;

    // Use this for initialization
    public virtual void Start() {
        locker2 = 0;
        locker3 = 0;
    }

    // Update is called once per frame
    public virtual void Update() {
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = cam.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                if (hit.collider.gameObject.tag == "sagvites" && this.shift_gear_menu.changing == 0 && locker2 == 0 && locker3 == 0) {
                    locker2 = 1;
                    locker3 = 1;

                    this.shift_gear_menu.changeToBackRight();
                    // Increases once per accepted right press; shift_gear_menu.wait resets it to
                    // 0.
                    count++;
                }
                if (hit.collider.gameObject.tag == "solvites" && this.shift_gear_menu.changing == 0) {

                    this.shift_gear_menu.changeToBackLeft();
                }
            }
        }
    }

    public virtual void Main() {}
}
