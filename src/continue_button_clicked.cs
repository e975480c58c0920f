/*
 * Each frame, casts a ray up to 1000 units from the main camera through every touch. When a touch
 * begins on this object's collider, it sets az to 1 and loads scene index 5.
 */
using UnityEngine;

[System.Serializable]
public class continue_button_clicked : MonoBehaviour
{
	public  int az ;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		int i =  0;
		while ( i < Input.touches.Length) {
			Touch t = Input.touches [i];
			Ray ray = Camera.main.ScreenPointToRay (t.position);
			RaycastHit hit = new RaycastHit ();
			if (Physics.Raycast (ray, out hit, 1000)) {
				if (hit.collider.gameObject == gameObject) {
					TouchPhase touchPhase = t.phase;
					// Only the Began phase reacts, so holding or dragging a finger does not
					// trigger the load again.
					if (touchPhase == TouchPhase.Began) {
						az = 1;
						Application.LoadLevel (5);
					}
				}
			}
			i++;
		}
	}
	public virtual void Main (){}
}
