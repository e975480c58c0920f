using UnityEngine;

[System.Serializable]
public class newgame_touch: MonoBehaviour {
    public int newgame_button_clicked;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        // Rays come from the main camera. A touch that begins on this object's collider loads
        // scene 1.
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch b = new Touch();
            b = Input.touches[a];
            Ray d = new Ray();
            d = Camera.main.ScreenPointToRay(b.position);
            RaycastHit g = new RaycastHit();
            RaycastHit r = new RaycastHit();
            r = g;
            if (Physics.Raycast(d, out r, 1000f)) {
                if (r.collider.gameObject == gameObject) {
                    TouchPhase s = b.phase;
                    if (s == TouchPhase.Began) {

                        // The flag is set just before the scene load.
                        newgame_button_clicked = 1;
                        Application.LoadLevel(1);
                    }
                    else {}
                }
            }
        }
    }

    public virtual void Main() {}
}
