/*
 * When a touch begins over this object, raycast from the main camera up to 1000 units, this turns
 * its material green and loads scene index 5.
 */
using UnityEngine;

[System.Serializable]
public class menu_garage_touch: MonoBehaviour {
    /// <summary>
    /// Set to 1 just before the scene load; nothing in this file reads it.
    /// </summary>
    public int garage_button_clicked;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = Camera.main.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                // A touch counts only when this object is the ray's first hit, so a collider in
                // front of it blocks the touch.
                if (hit.collider.gameObject == gameObject) {
                    if (touch.phase == TouchPhase.Began) {

                        garage_button_clicked = 1;
                        transform.renderer.material.color = Color.green;
                        Application.LoadLevel(5);
                    }
                }
            }
        }
    }

    public virtual void Main() {}
}
