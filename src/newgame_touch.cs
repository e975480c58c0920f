/*
 * Loads scene index 1 as soon as a touch begins over this object, tested with a ray from
 * Camera.main up to 1000 units, after setting newgame_button_clicked to 1.
 */
using UnityEngine;

[System.Serializable]
public class newgame_touch: MonoBehaviour {
    public int newgame_button_clicked;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = Camera.main.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                if (hit.collider.gameObject == gameObject) {
                    // Only TouchPhase.Began counts, so holding or dragging over the object does
                    // nothing more.
                    if (touch.phase == TouchPhase.Began) {

                        newgame_button_clicked = 1;
                        Application.LoadLevel(1);
                    }
                }
            }
        }
    }

    public virtual void Main() {}
}
