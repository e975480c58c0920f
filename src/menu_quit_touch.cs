/*
 * Quits the application when a touch begins on this object, found by a ray from cam up to 1000
 * units, right after starting this object's sound.
 */
using UnityEngine;

[System.Serializable]
public class menu_quit_touch: MonoBehaviour {
    public Camera cam;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = cam.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                if (hit.collider.gameObject == gameObject) {
                    if (touch.phase == TouchPhase.Began) {

                        transform.audio.Play();
                        // Application.Quit has no effect in the editor.
                        Application.Quit();
                    }
                }
            }
        }
    }

    public virtual void Main() {}
}
