/*
 * Drives two gear paddles under /Canvas, right (sagvites) and left (solvites), each with a resting
 * image and a pressed geri image. Each image is shown by moving it to a saved position and hidden
 * by moving it to y -100. Start records the positions and hides both pressed images.
 * changeToBackRight and changeToBackLeft show a pressed image, play blowcan, set a gear flag and
 * start a coroutine that restores the resting image and clears changing. Every access looks
 * objects up by path with GameObject.Find, so these names must exist under /Canvas.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class shift_gear_menu: MonoBehaviour {
    public Canvas canvas2;

    /// <summary>
    /// changeToBackRight proceeds only while this object is active; startshifting_left gates the
    /// left shift the same way.
    /// </summary>
    public GameObject startshifting;

    public GameObject startshifting_left;

    /// <summary>
    /// Pressed-image positions: x is read from the scene in Start, and y is fixed at 46.9 on the
    /// right and 45.1 on the left.
    /// </summary>
    public Vector2 pos_geri;

    /// <summary>
    /// Resting positions, restored by wait and wait2 after a press.
    /// </summary>
    public Vector2 pos_ileri;

    public Vector2 sol_pos_geri;

    public Vector2 sol_pos_ileri;

    public RawImage rawimage;

    public Texture selfimage;

    public Texture image;

    public RawImage rawimage1;

    public Texture selfimage1;

    public Texture image1;

    /// <summary>
    /// changeToBackRight requires 0 and sets it to 1, and nothing in this class sets it back.
    /// </summary>
    public int vites_ileri;

    /// <summary>
    /// Set to 1 on each left shift; this class never reads it.
    /// </summary>
    public int vites_geri;

    public int engine_rpm_vitest_ileri;

    public Material sagvites;

    public Material solvites;

    public Texture sagvitesnormal;

    public Texture sagvitesgeri;

    public Texture solvitesnormal;

    public Texture solvitesgeri;

    /// <summary>
    /// Played at the start of either shift.
    /// </summary>
    public AudioSource blowcan;

    /// <summary>
    /// 1 while a shift waits to restore its paddle.
    /// </summary>
    public int changing;

    public virtual void Awake() {}

    public virtual void Start() {
        changing = 0;
        // Only x follows the scene layout; the y values are constants.
        pos_ileri = new Vector2(((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, 46.9f);
        pos_geri = new Vector2(((GameObject.Find("/Canvas/sagvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, 46.9f);
        sol_pos_ileri = new Vector2(((GameObject.Find("/Canvas/solvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, 45.1f);
        // After the four positions are saved, both pressed images are moved to y -100, so each
        // paddle starts on its resting image.
        sol_pos_geri = new Vector2(((GameObject.Find("/Canvas/solvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, 45.1f);
        ((GameObject.Find("/Canvas/sagvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = new Vector2(((GameObject.Find("/Canvas/sagvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, -100);
        ((GameObject.Find("/Canvas/solvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = new Vector2(((GameObject.Find("/Canvas/solvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, -100);
    }

    // Update is called once per frame
    public virtual void Update() {}

    public virtual void changeToBackRight() {
        // It does not test changing itself, because sagvitesray checks that before calling.
        // locker2 must already have been set to 1 by that caller.
        if (startshifting.active && vites_ileri == 0 && ((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(sagvitesray))) as sagvitesray).locker2 == 1) {
            changing = 1;
            ((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = new Vector2(((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, -100);
            ((GameObject.Find("/Canvas/sagvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = pos_geri;
            blowcan.Play();
            vites_ileri = 1;
            engine_rpm_vitest_ileri = 1;
            // The swap back happens in wait, at the end of this frame.
            StartCoroutine_Auto(wait());
        }
    }

    /// <summary>
    /// Once the frame has drawn the pressed image, puts the right paddle back to rest, clears
    /// sagvitesray's locker2 and count, and ends the busy state.
    /// </summary>
    public virtual IEnumerator wait() {
        yield return new WaitForEndOfFrame();
        ((GameObject.Find("/Canvas/sagvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = new Vector2(((GameObject.Find("/Canvas/sagvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, -100);
        ((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = pos_ileri;
        ((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(sagvitesray))) as sagvitesray).locker2 = 0;
        ((GameObject.Find("/Canvas/sagvites").GetComponent(typeof(sagvitesray))) as sagvitesray).count = 0;
        changing = 0;
    }

    public virtual void changeToBackLeft() {
        // The left shift checks changing itself, and changing is shared with the right shift. So a
        // caller that skips the check, such as solvites_degistir, still cannot start it while
        // either shift is pending.
        if (startshifting_left.active && changing == 0) {
            changing = 1;
            blowcan.Play();
            ((GameObject.Find("/Canvas/solvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = new Vector2(((GameObject.Find("/Canvas/solvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, -100);
            ((GameObject.Find("/Canvas/solvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = sol_pos_geri;
            vites_geri = 1;
            StartCoroutine_Auto(wait2());
        }
    }

    /// <summary>
    /// Keeps the pressed left image up for the rest of this frame plus 0.2 seconds, then restores
    /// the resting image and clears changing.
    /// </summary>
    public virtual IEnumerator wait2() {
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(0.2f);
        ((GameObject.Find("/Canvas/solvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = new Vector2(((GameObject.Find("/Canvas/solvitesgeri").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition.x, -100);
        ((GameObject.Find("/Canvas/solvites").GetComponent(typeof(RawImage))) as RawImage).rectTransform.anchoredPosition = sol_pos_ileri;
        changing = 0;
    }

    public virtual void Main() {}
}
