/*
 * Drives a car with wheel colliders toward a series of scene objects. Start sets the rigidbody's
 * center-of-mass height and collects child transforms of waypointContainer. Each FixedUpdate then
 * steers and throttles toward the current waypoint and picks a gear from wheel rpm.
 * NavigateTowardsWaypoint writes inputSteer and inputTorque and advances currentWaypoint, which
 * FixedUpdate reads to decide whether the front wheels get motor torque. Only the front wheels are
 * driven and steered, and all four wheels get the same BrakePower.
 */
using UnityEngine;

[System.Serializable]
public class aicar_animation : MonoBehaviour
{
	public  WheelCollider FrontLeftWheel ;

	public  WheelCollider FrontRightWheel ;

	public  WheelCollider RearLeftWheel ;

	public  WheelCollider RearRightWheel ;

	public  float vehicleCenterOfMass ;

	public  float steeringSharpness = 12.0f ;

	/// <summary>
	/// GearRatio must have at least one entry and CurrentGear must index it, because every physics
	/// step divides by and multiplies with GearRatio[CurrentGear].
	/// </summary>
	public  float[] GearRatio ;

	public  int CurrentGear ;

	public  float EngineTorque = 600.0f ;

	public  float BrakePower ;

	public  float MaxEngineRPM = 3000.0f ;

	public  float MinEngineRPM = 1000.0f ;

	private float EngineRPM ;

	public  float speed_low_constant = 1.0f ;

	public  GameObject waypointContainer ;

	private  UnityScript.Lang.Array waypoints ;

	public int currentWaypoint ;

	private float inputSteer ;

	private float inputTorque ;

	public  int speedLimit = 1200 ;

	public  float torqMultiplier = 2.4f ;

	public virtual void  Start (){
		var height = vehicleCenterOfMass;
		var centerOfMass = rigidbody.centerOfMass;
		// Only the y component is replaced, so x and z keep the rigidbody's own center of mass.
		centerOfMass.y = height;
		rigidbody.centerOfMass =  centerOfMass;
		GetWaypoints ();
	}
	
	public virtual void  FixedUpdate (){
		float speedValue = rigidbody.velocity.magnitude * 2.237f;
		rigidbody.AddForce (Vector3.forward * 10);
		Debug.Log ("here");
		// Drag rises linearly with speed: at 12 units/s with speedLimit 1200 the drag is 0.01.
		rigidbody.drag = rigidbody.velocity.magnitude / speedLimit;
		NavigateTowardsWaypoint ();
		// Engine rpm is the mean front-wheel rpm times the current ratio: wheels at 100 and 120
		// rpm in a gear of ratio 20 give 2200.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio [CurrentGear];
		ShiftGears ();
		// Waypoints 0 to 8 get torque scaled by inputTorque. At 9 motorTorque is not assigned, so
		// it keeps its last value. From 10 on it is zero.
		if (currentWaypoint < 9) {
			FrontLeftWheel.motorTorque = EngineTorque / GearRatio [CurrentGear] * inputTorque;
			FrontRightWheel.motorTorque = EngineTorque / GearRatio [CurrentGear] * inputTorque;
		} else if (currentWaypoint >= 9 && currentWaypoint < 10) {
				} else {
			FrontLeftWheel.motorTorque = EngineTorque / GearRatio [CurrentGear] * 0;
			FrontRightWheel.motorTorque = EngineTorque / GearRatio [CurrentGear] * 0;
		}
		RearLeftWheel.brakeTorque = BrakePower;
		RearRightWheel.brakeTorque = BrakePower;
		FrontLeftWheel.brakeTorque = BrakePower;
		FrontRightWheel.brakeTorque = BrakePower;
		FrontLeftWheel.steerAngle = steeringSharpness * inputSteer;
		FrontRightWheel.steerAngle = steeringSharpness * inputSteer;
	}
	
	/// <summary>
	/// When rpm is at or above MaxEngineRPM, picks the lowest gear whose ratio keeps left-front rpm
	/// under the max. When rpm is at or below MinEngineRPM, picks the highest gear that keeps it
	/// above the min. If no gear qualifies, CurrentGear stays as it is. Only FrontLeftWheel.rpm is
	/// used here, not the average.
	/// </summary>
	public virtual void  ShiftGears (){
		int AppropriateGear;
		if ((EngineRPM >= MaxEngineRPM)) {
			 AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++) {
				if ((FrontLeftWheel.rpm * GearRatio [i] < MaxEngineRPM)) {
					 AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		if ((EngineRPM <= MinEngineRPM)) {
			 AppropriateGear = CurrentGear;
			for (int j = GearRatio.Length - 1; j >= 0; j += -1) {
				if ((FrontLeftWheel.rpm * GearRatio [j] > MinEngineRPM)) {
					 AppropriateGear = j;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}
	
	/// <summary>
	/// Fills an 80-slot array with the transforms in waypointContainer's hierarchy, then keeps only
	/// the usable ones. The resulting length is the wrap point used by NavigateTowardsWaypoint.
	/// </summary>
	public virtual void  GetWaypoints (){
		var waypointArray = waypointContainer.GetComponentsInChildren(typeof(Transform));
		waypoints = new UnityScript.Lang.Array(new GameObject [80]);
		int j = 0;
		var found = new UnityScript.Lang.Array(new Transform [0]);
		
		foreach (Transform waypoint in waypointArray)
{
			waypoints [j] = waypoint;
			
			j++;
		}
		// Index 0 is skipped, and any entry equal to the container's own transform is also
		// dropped.
		for (int i = 1; i < j; i++) {
			if ((Transform)waypoints [i] != waypointContainer.transform) {
				found [found.length] = waypoints [i];
				Debug.Log (waypoints [i]);
			}
		}
		waypoints = found;
	}
	
	/// <summary>
	/// Looks up the target by name from "container2/waypoint" plus the index on every call, not
	/// from the waypoints list. Above index 10 no lookup happens and the relative position stays at
	/// zero.
	/// </summary>
	public virtual void  NavigateTowardsWaypoint (){
		var wp = currentWaypoint + "deneme";
		Debug.Log (wp);
		Vector3 relativeWaypointPosition = default(Vector3);
		Vector3 position = default(Vector3);
		if (currentWaypoint <= 10) {
			position = GameObject.Find ((("container2/waypoint" + currentWaypoint))).transform.position;
			// The target is projected to the car's own height, so only horizontal offset affects
			// steering.
			relativeWaypointPosition = transform.InverseTransformPoint (position.x, transform.position.y, position.z);
		}
		
		// Steer is the sideways offset divided by distance, in the range -1 to 1: a target at
		// local (3,0,4) gives 0.6.
		inputSteer = relativeWaypointPosition.x / relativeWaypointPosition.magnitude;
		// When nearly straight ahead, torque is the forward share minus the steer size, times
		// torqMultiplier. For a target at (0.5,0,10), steer is about 0.05, the forward share is
		// about 0.999, and torque is about 2.28. Otherwise torque is fixed at 1.
		if ((Mathf.Abs (inputSteer) < 0.1f)) {
			inputTorque = (relativeWaypointPosition.z / relativeWaypointPosition.magnitude - Mathf.Abs (inputSteer)) * torqMultiplier;
		} else {
			inputTorque = 1f;
		}
		// Within 20 units the next waypoint becomes current, wrapping to 0 once the index reaches
		// the collected count.
		if ((relativeWaypointPosition.magnitude < 20)) {
			currentWaypoint++;
			Debug.Log (currentWaypoint + "hdhasdh");
			if ((currentWaypoint >= waypoints.length)) {
				currentWaypoint = 0;
			}
		}
	}
	public virtual void Main (){}
}
