using UnityEngine;

[System.Serializable]
public class playersettings: MonoBehaviour {
    // Use this for initialization
    public virtual void Start() {
        // Writes 1 to the "birinci" preference every time this object starts.
        PlayerPrefs.SetInt("birinci", 1);
    }

    // Update is called once per frame
    public virtual void Update() {}

    public virtual void Main() {}
}
