using UnityEngine;

[System.Serializable]
public class menu_quit_touch: MonoBehaviour {
    public Camera cam;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        // Rays come from cam. A touch that begins on this object plays its sound and quits the
        // application.
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch b = new Touch();
            b = Input.touches[a];
            Ray d = new Ray();
            d = cam.ScreenPointToRay(b.position);
            RaycastHit g = new RaycastHit();
            RaycastHit r = new RaycastHit();
            r = g;
            if (Physics.Raycast(d, out r, 1000f)) {
                if (r.collider.gameObject == gameObject) {
                    TouchPhase s = b.phase;
                    if (s == TouchPhase.Began) {

                        transform.audio.Play();
                        // Application.Quit has no effect when running in the editor.
                        Application.Quit();
                    }
                    else {}
                }
            }
        }
    }

    public virtual void Main() {}
}
