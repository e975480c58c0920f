/*
 * Turns touches into car switches on the linked garage_car_change3. A ray from cam whose first hit
 * is tagged "sagagit" calls change_next, and one tagged "solagit" calls change_back.
 */
using UnityEngine;

[System.Serializable]
public class sagagit3: MonoBehaviour {
    public object change_next;

    public garage_car_change3 garage_car_change3;

    public Camera cam;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        // Every touch, in any phase, is raycast, so a held finger keeps retrying each frame.
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = cam.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                // Both branches require changing to be 0, so nothing is called while the switcher
                // reports 1.
                if (hit.collider.gameObject.tag == "sagagit" && this.garage_car_change3.changing == 0) {

                    this.garage_car_change3.change_next();
                }
                if (hit.collider.gameObject.tag == "solagit" && this.garage_car_change3.changing == 0) {

                    this.garage_car_change3.change_back();
                }
            }
        }
    }

    public virtual void Main() {}
}
