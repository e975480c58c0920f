/*
 * Turns touches into car switches on garage_car_change5. A ray from cam whose first hit is tagged
 * "sagagit" steps forward, and one tagged "solagit" steps back.
 */
using UnityEngine;

[System.Serializable]
public class sagagit5: MonoBehaviour {
    public object change_next;

    public garage_car_change5 garage_car_change5;

    public Camera cam;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        // Phase is not checked, so a held finger retries every frame, but the changing test limits
        // it to one switch.
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = cam.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                // change_next and change_back set changing to 1 at once, so later touches this
                // frame and for the next second are refused.
                if (hit.collider.gameObject.tag == "sagagit" && this.garage_car_change5.changing == 0) {

                    this.garage_car_change5.change_next();
                }
                if (hit.collider.gameObject.tag == "solagit" && this.garage_car_change5.changing == 0) {

                    this.garage_car_change5.change_back();
                }
            }
        }
    }

    public virtual void Main() {}
}
