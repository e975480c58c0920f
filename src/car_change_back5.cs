/*
 * change_back_func forwards to the change_back method of the assigned garage_car_change5, so that
 * field must be set before it is called.
 */
using UnityEngine;

[System.Serializable]
public class car_change_back5 : MonoBehaviour 
{


	public  object change_back ;

	public  garage_car_change5 garage_car_change5 ;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  change_back_func (){
		this.garage_car_change5.change_back ();
	}

	public virtual void Main (){}
}
