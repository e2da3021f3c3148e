/*
 * On each trigger contact with a "guaishou"-tagged object, it spawns texiao there, destroys the
 * object and lowers this Image's fill by 0.2. It deactivates once the fill equals 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class wuxianpu : MonoBehaviour {
	public static wuxianpu shili;
	public GameObject texiao;
	void Start () {
		shili = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag.CompareTo ("guaishou") == 0) {
			GameObject juli1 = Instantiate (texiao);
			juli1.transform.position = other.transform.position;
			Destroy (other.gameObject);
			GetComponent<Image> ().fillAmount = GetComponent<Image> ().fillAmount - 0.2f;
			if (GetComponent<Image> ().fillAmount == 0) {
				gameObject.SetActive (false);
			}
		}

	}
}
