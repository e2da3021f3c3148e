/*
 * Destroys any object tagged guaishou that enters this object's 2D trigger.
 */
using UnityEngine;

public class biankuangshaguaishou : MonoBehaviour {
    void Start()
    {
	
	}

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou")==0)
        {
            Destroy(other.gameObject);
        }       
    }
}
