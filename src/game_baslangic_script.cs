/*
 * Runs the race intro. Awake plays the main camera's animation. Once it stops, Update moves the
 * camera to a fixed start pose, enables the NoiseAndGrain effect and starts gameStart. gameStart
 * waits countdown seconds, then swaps the canvases and sets GameStart, which camera_shake_effect
 * polls. The starter and end flags make each step run only once.
 */
using UnityEngine;

[System.Serializable]
public partial class game_baslangic_script : MonoBehaviour
{
	public  int GameStart ;

	public  Canvas canvas ;

	public  Canvas canvas2 ;

	public  float countdown = 3.0f ;

	public  int readytogo ;

	public  int fixedupdatelock ;

	public  float localposition_camera_x ;

	public  float localposition_camera_y ;

	public  int camera_animation_played ;

	public  GameObject cameraChange ;

	public  bool starter = true ;

	public  bool end = true ;

	public  bool playcamerasound ;

	public  AudioSource audioCamera ;

	public  float count ;

	public virtual void  Awake (){
		Camera.main.animation.Play ();
		playcamerasound = true;
	}
	
	public virtual void  Start (){
		canvas.gameObject.SetActive (false);
		canvas2.gameObject.SetActive (true);
	}
	
	public virtual void  Update (){
		// starter is cleared right after, so the camera move and coroutine start happen on only
		// one frame.
		if (!Camera.main.animation.isPlaying && starter) {
			(Camera.main.GetComponent ("NoiseAndGrain") as MonoBehaviour).enabled = true;
			Camera.main.transform.position = new Vector3(237.1f, 4.57f, 936.83f);
			Camera.main.transform.rotation = Quaternion.Euler (20.68f, 90f, 0);
			Camera.main.far = 340f;
			StartCoroutine_Auto (gameStart ());
			starter = false;
		}
		// The grain effect is switched off once count passes 0.3 seconds, counted from the frame
		// after the camera move.
		if ((!starter) && end) {
			count += Time.deltaTime;
			if ((count > 0.3f)) {
				(Camera.main.GetComponent ("NoiseAndGrain") as MonoBehaviour).enabled = false;
				end = false;
			}
		}
	}
	
	/// <summary>
	/// Each call alternates between Play and Stop. Because Awake sets playcamerasound, the first
	/// call plays.
	/// </summary>
	public virtual void  audiocontrol (){
		if (playcamerasound) {
			audioCamera.Play ();
			playcamerasound = false;
		} else if (!playcamerasound) {
			audioCamera.Stop ();
			playcamerasound = true;
		}
	}
	/// <summary>
	/// Records the rest offsets that camera_shake_effect jitters around, waits countdown seconds,
	/// then shows the race HUD and starts the race.
	/// </summary>
	public virtual System.Collections.IEnumerator  gameStart (){
		localposition_camera_x = transform.localPosition.x;
		localposition_camera_y = transform.localPosition.y;
		yield return new WaitForSeconds (countdown);
		canvas.gameObject.SetActive (true);
		canvas2.gameObject.SetActive (false);
		readytogo = 1;
		GameStart = 1;
	}
	public virtual void Main (){}
}
