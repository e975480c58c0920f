/*
 * change_back_func forwards to garage_car_change.change_back, which steps the showroom back one
 * car, wrapping from the first car to the last.
 */
using UnityEngine;

[System.Serializable]
public class car_change_back : MonoBehaviour
{

	public  object change_back ;

	public  garage_car_change garage_car_change ;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  change_back_func (){
		this.garage_car_change.change_back ();
	}
	public virtual void Main (){}
}
