/*
 * Kill spawns one copy of each prefab here with random rotation, giving rigidbodies a random
 * upward push and spin; later calls do nothing.
 */
using UnityEngine;

public class xFruit_Prefabs_Manager : MonoBehaviour {
	
	private bool killed = false;
	public GameObject[] prefab;


	public void Kill () {
		if ( killed )
			return;
		
		killed = true;
		
		foreach ( GameObject splinter in prefab ) {
			
			GameObject s = (GameObject)Instantiate ( splinter, transform.position, Random.rotation );
			if ( s.rigidbody ) {
				s.rigidbody.velocity = Random.onUnitSphere + Vector3.up;
				s.rigidbody.AddTorque( Random.onUnitSphere * 1, ForceMode.Impulse );
				
			}
			
			
		}
		
	}
}
