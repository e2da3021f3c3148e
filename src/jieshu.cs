/*
 * Reveals the end-panel items in sequence using Time.unscaledTime, so it keeps advancing while
 * timeScale is 0. The score appears at 0.5 s and the best score at 1 s, with the record title when
 * kongzhi.shili.pojilu is set. Coins appear at 1.5 s, with the reward button shown only if the
 * rewarded video is loaded. The total appears at 2 s. At 3 s the buttons appear, two scene objects
 * are destroyed and admobguanggao.shili.xianshichaye runs. Checks stop after 10 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class jieshu : MonoBehaviour {

	private float jieshujishi;
	public GameObject anniu1,anniu2,anniu3;
	public GameObject jieshuzuigaofen;
	public GameObject jieshudangqianfen;
	public GameObject jieshujiajinbi;
	public GameObject jieshudangqianjinbi;
	public GameObject jieshubiaoti;
	public GameObject guanggaoanniu;
	/// <summary>
	/// One flag per step at indices 1 to 6, so each step fires once. Index 0 is unused, and step 5
	/// only sets its flag.
	/// </summary>
	bool[] panduan;
	public GameObject guaishoushengchengdian;
	public GameObject bishagb;

	// Use this for initialization
	void Start () {
		jieshujishi = Time.unscaledTime;
		panduan = new bool[7];
	}
	
	// Update is called once per frame
	void Update () {
		// If one frame passes several thresholds at once, every due step runs in that frame, in
		// order.
		if (Time.unscaledTime < jieshujishi + 10f) {
			if (Time.unscaledTime > jieshujishi + 0.5f && panduan [1] == false) {
				panduan [1] = true;
				jieshudangqianfen.SetActive (true);
				yy.shili.bf16 ();
			}
			if (Time.unscaledTime > jieshujishi + 1f && panduan [2] == false) {
				panduan [2] = true;
				jieshuzuigaofen.SetActive (true);
				if (kongzhi.shili.pojilu) {
					yy.shili.bf18 ();
					jieshubiaoti.GetComponent<Text> ().text = "新纪录！";
				}else{
					yy.shili.bf16 ();
				}

			}
			if (Time.unscaledTime > jieshujishi + 1.5f && panduan [3] == false) {
				panduan [3] = true;
				jieshujiajinbi.SetActive (true);

				if (admobguanggao.shili.rewardbasedvideo.IsLoaded ()) {
					guanggaoanniu.SetActive (true);
				} else {
					guanggaoanniu.SetActive (false);
				}
				yy.shili.bf9 ();
			}
			if (Time.unscaledTime > jieshujishi + 2f && panduan [4] == false) {
				panduan [4] = true;
				jieshudangqianjinbi.SetActive (true);
				yy.shili.bf16 ();
			}
			if (Time.unscaledTime > jieshujishi + 2.5f && panduan [5] == false) {
				panduan [5] = true;

			}
			if (Time.unscaledTime > jieshujishi + 3f && panduan [6] == false) {
				panduan [6] = true;
				anniu1.SetActive (true);
				anniu2.SetActive (true);
				anniu3.SetActive (true);
				Destroy (guaishoushengchengdian);
				Destroy (bishagb);
				yy.shili.bf16 ();
				admobguanggao.shili.xianshichaye ();
			}
		}
	}
}
