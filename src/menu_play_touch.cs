/*
 * Loads the scene at build index 2 when a touch begins on this object, raycast through cam, after
 * playing this object's sound and showing the loading image. loadscene performs the same load
 * without the sound or image, and nothing in this file calls it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class menu_play_touch: MonoBehaviour {
    public int play_button_clicked;

    public RawImage loading;

    public Camera cam;

    public virtual void Start() {}

    public virtual void loadscene() {
        Application.LoadLevel(2);
    }

    // Update is called once per frame
    public virtual void Update() {
        for (int a = 0; a < Input.touches.Length; a++) {
            Touch touch = Input.touches[a];
            Ray ray = cam.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f)) {
                if (hit.collider.gameObject == gameObject) {
                    // Only TouchPhase.Began counts, so a held or moving finger does not load the
                    // scene again.
                    if (touch.phase == TouchPhase.Began) {

                        transform.audio.Play();
                        play_button_clicked = 1;
                        loading.gameObject.SetActive(true);
                        Application.LoadLevel(2);
                    }
                }
            }
        }
    }

    public virtual void Main() {}
}
