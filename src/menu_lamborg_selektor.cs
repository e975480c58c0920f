using UnityEngine;

/// <summary>
/// Has no behaviour: every method is empty.
/// </summary>
[System.Serializable]
public class menu_lamborg_selektor: MonoBehaviour {

    public virtual void Start() {}

    // Update is called once per frame
    public virtual void Update() {}

    public virtual void Main() {}
}
