/*
 * Once game_baslangic_script on the same object reports GameStart 1 and speed exceeds 20, the
 * object's local x and y are jittered around the rest offsets that script recorded. shakeAmount
 * grows by 0.4 on every such frame and is not reduced here, so the shake widens the longer the
 * speed stays high.
 */
using UnityEngine;

[System.Serializable]
public class camera_shake_effect : MonoBehaviour
{
	public  bool shakeTime ;

	public  float shakeAmount ;

	public  object y ;

	public  int speed ;

	public  GameObject perfectshift ;

	public  GameObject goodshift ;

	public  GameObject earlyshift ;

	public  GameObject lateshift ;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if (((game_baslangic_script)transform.GetComponent (typeof(game_baslangic_script))).GameStart == 1) {
			speed = (int)rigidbody.velocity.magnitude;
			if ((speed > 20)) {
				shakeAmount += 0.4f;
				shakeEffect ();
			}
		}
	}
	
	/// <summary>
	/// Each axis gets a fresh random unit-sphere component scaled by shakeAmount, so the deviation
	/// per axis stays within plus or minus shakeAmount.
	/// </summary>
	public virtual void  shakeEffect (){
		game_baslangic_script startScript = (game_baslangic_script)transform.GetComponent (typeof(game_baslangic_script));
		var _pos = transform.localPosition;
		_pos.x = Random.insideUnitSphere.x * shakeAmount + startScript.localposition_camera_x;
		transform.localPosition = _pos;
		var _pos2 = transform.localPosition;
		_pos2.y = Random.insideUnitSphere.y * shakeAmount + startScript.localposition_camera_y;
		transform.localPosition = _pos2;
	}
	public virtual void Main (){}
}
