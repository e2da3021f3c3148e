using UnityEngine;

public class kongzhiguaishou : MonoBehaviour {

	// Use this for initialization
	void Start () {
		InvokeRepeating ("wangxiazou", 0, 1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Moves down 10 units once per second, as scheduled in Start.
	/// </summary>
	void wangxiazou(){
		transform.position -= new Vector3 (0, 10, 0);
	}
}
