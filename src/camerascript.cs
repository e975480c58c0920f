/*
 * Forces the attached camera to a 16:9 aspect ratio when it starts.
 */
using UnityEngine;

[System.Serializable]
public class camerascript : MonoBehaviour
{
	public virtual void  Start (){
		camera.aspect = 16.0f / 9.0f;
	}
	
	public virtual void  Update (){
	}
	public virtual void Main (){}
}
