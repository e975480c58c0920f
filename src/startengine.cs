/*
 * startengineclick sets this RectTransform's size to 50 by 50 on its first call only.
 * startengine_clicked then stays 1, so later calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class startengine: MonoBehaviour {
    public int startengine_clicked;

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {}

    public virtual void startengineclick() {
        if (startengine_clicked == 0) {
            ((this.GetComponent(typeof(RectTransform))) as RectTransform).sizeDelta = new Vector2(50, 50);
            startengine_clicked = 1;
        }
    }

    public virtual void Main() {}
}
