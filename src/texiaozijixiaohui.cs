using UnityEngine;

/// <summary>
/// Hit effect that removes itself after 0.2 seconds.
/// </summary>
public class texiaozijixiaohui : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Destroy(this.gameObject, 0.2f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
