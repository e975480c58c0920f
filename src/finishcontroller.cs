/*
 * When a collider tagged fordfocus enters this trigger, disables the collider of the object named
 * finish and the aicar_animation driver on the root object fordfocus.
 */
using UnityEngine;

[System.Serializable]
public class finishcontroller : MonoBehaviour
{
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter ( Collider otherObj  ){
		if (otherObj.gameObject.tag == "fordfocus") {
			Debug.Log ("finish");
			GameObject.Find ("finish").collider.enabled = false;
			((aicar_animation)GameObject.Find ("/fordfocus").GetComponent (typeof(aicar_animation))).enabled = false;
		}
	}
	public virtual void Main (){}
}
