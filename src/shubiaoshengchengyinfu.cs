/*
 * While the left button is held, after each 0.1 s of hold time it maps the mouse into huabu's
 * local space and spawns shengchenyinfu under shengchengdianyinfu. The timer resets only when that
 * mapping succeeds.
 */
using UnityEngine;
using UnityEngine.UI;

public class shubiaoshengchengyinfu : MonoBehaviour {
	public static shubiaoshengchengyinfu shili;
	public Canvas huabu;
	RectTransform reczuobiao;
	public GameObject shengchenyinfu;
	public Transform shengchengdianyinfu;
	float jishi =0.1f;

	void Awake(){
		shili = this;
		reczuobiao = huabu.transform as RectTransform;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			jishi -= Time.deltaTime;
			if (jishi < 0) {
				Vector2 pos;
				if (RectTransformUtility.ScreenPointToLocalPointInRectangle (reczuobiao, Input.mousePosition, huabu.worldCamera, out pos)) {
					reczuobiao.anchoredPosition = pos;
					GameObject juli1 = Instantiate (shengchenyinfu, shengchengdianyinfu);
					juli1.transform.localPosition = reczuobiao.localPosition;
					jishi = 0.1f;
				}
			}
		}
	}
}
