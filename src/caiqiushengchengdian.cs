/*
 * Keeps five badge objects, the children named "1" to "5", each showing a per-slot count.
 * shengchengqiuxianshi raises a slot's count and shows its badge. jianqiu lowers the count and
 * hides the badge once it reaches zero. quanbianhui dims every badge, clears its
 * caiqiuxiaohao.shifoushanliang flag and resets the selection held in kongzhi. Other scripts reach
 * the instance through the static shili, which is set only in Start. Slots use indices 1 to 5, and
 * index 0 of both arrays is never filled.
 */
using UnityEngine;
using UnityEngine.UI;

public class caiqiushengchengdian : MonoBehaviour {

	public static caiqiushengchengdian shili;
	/// <summary>
	/// Badges found by name in Start. If a child "1" to "5" is missing, transform.Find returns null
	/// and the .gameObject access throws.
	/// </summary>
	GameObject[] shengchengqiu;
	/// <summary>
	/// Count per slot, parallel to shengchengqiu. Each change is copied into the badge's child
	/// "Text".
	/// </summary>
	int[] jilushiyonglejige;

	// Use this for initialization
	void Start () {
		shili = this;
		shengchengqiu = new GameObject[6];
		shengchengqiu[1] = transform.Find ("1").gameObject;
		shengchengqiu[2] = transform.Find ("2").gameObject;
		shengchengqiu[3] = transform.Find ("3").gameObject;
		shengchengqiu[4] = transform.Find ("4").gameObject;
		shengchengqiu[5] = transform.Find ("5").gameObject;

		// Counts start at 0, so the first shengchengqiuxianshi on a slot shows "1".
		jilushiyonglejige = new int[6];
		jilushiyonglejige [1] = 0;
		jilushiyonglejige [2] = 0;
		jilushiyonglejige [3] = 0;
		jilushiyonglejige [4] = 0;
		jilushiyonglejige [5] = 0;
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// For i from 1 to 5, it activates the badge if hidden, then increments the count and writes it
	/// to the "Text" child. Both branches differ only in the SetActive call, and any other i does
	/// nothing. Example: slot 3 is hidden with count 0, so it is activated with count 1 and text
	/// "1". A second call makes the count 2 and the text "2".
	/// </summary>
	public void shengchengqiuxianshi(int i){
		if (i == 1) {
			if (!shengchengqiu [i].activeSelf) {
				shengchengqiu [i].SetActive (true);
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			} else {
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			}
		}
		if (i == 2) {
			if (!shengchengqiu [i].activeSelf) {
				shengchengqiu [i].SetActive (true);
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			} else {
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			}
		}
		if (i == 3) {
			if (!shengchengqiu [i].activeSelf) {
				shengchengqiu [i].SetActive (true);
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			} else {
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			}
		}
		if (i == 4) {
			if (!shengchengqiu [i].activeSelf) {
				shengchengqiu [i].SetActive (true);
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			} else {
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			}
		}
		if (i == 5) {
			if (!shengchengqiu [i].activeSelf) {
				shengchengqiu [i].SetActive (true);
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			} else {
				jilushiyonglejige [i]++;
				shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			}
		}

	}

	/// <summary>
	/// Keeps each badge's RGB and sets its alpha to 0.5. caiqiuxiaohao.xiaohaocaiqiu calls this
	/// before raising its own badge to full alpha, so only that badge ends up lit. GetComponent
	/// also works on badges that are currently inactive.
	/// </summary>
	public void quanbianhui(){
		shengchengqiu [1].GetComponent<Image> ().color = new Color (shengchengqiu [1].GetComponent<Image> ().color.r, shengchengqiu [1].GetComponent<Image> ().color.g, shengchengqiu [1].GetComponent<Image> ().color.b, 0.5f);
		shengchengqiu [2].GetComponent<Image> ().color = new Color (shengchengqiu [2].GetComponent<Image> ().color.r, shengchengqiu [2].GetComponent<Image> ().color.g, shengchengqiu [2].GetComponent<Image> ().color.b, 0.5f);
		shengchengqiu [3].GetComponent<Image> ().color = new Color (shengchengqiu [3].GetComponent<Image> ().color.r, shengchengqiu [3].GetComponent<Image> ().color.g, shengchengqiu [3].GetComponent<Image> ().color.b, 0.5f);
		shengchengqiu [4].GetComponent<Image> ().color = new Color (shengchengqiu [4].GetComponent<Image> ().color.r, shengchengqiu [4].GetComponent<Image> ().color.g, shengchengqiu [4].GetComponent<Image> ().color.b, 0.5f);
		shengchengqiu [5].GetComponent<Image> ().color = new Color (shengchengqiu [5].GetComponent<Image> ().color.r, shengchengqiu [5].GetComponent<Image> ().color.g, shengchengqiu [5].GetComponent<Image> ().color.b, 0.5f);
		shengchengqiu [1].GetComponent<caiqiuxiaohao> ().shifoushanliang = false;
		shengchengqiu [2].GetComponent<caiqiuxiaohao> ().shifoushanliang = false;
		shengchengqiu [3].GetComponent<caiqiuxiaohao> ().shifoushanliang = false;
		shengchengqiu [4].GetComponent<caiqiuxiaohao> ().shifoushanliang = false;
		shengchengqiu [5].GetComponent<caiqiuxiaohao> ().shifoushanliang = false;
		// 0 means no badge is selected. xiaohaocaiqiu stores a badge's number here when it lights
		// that badge.
		kongzhi.shili.nengliangqiuzhuangtai2 = 0;
	}

	/// <summary>
	/// For i from 1 to 5, it decrements the count, updates the text and hides the badge once the
	/// count is at or below 0. Example: a count of 2 becomes 1 with text "1" and stays visible. The
	/// next call gives 0, text "0" and hides the badge. The hidden "0" is overwritten by the next
	/// shengchengqiuxianshi. Any other i does nothing.
	/// </summary>
	public void jianqiu(int i){
		if (i == 1) {
			jilushiyonglejige [i]--;
			shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			if (jilushiyonglejige [i] <= 0) {
				shengchengqiu [i].SetActive (false);
			}
		}
		if (i == 2) {
			jilushiyonglejige [i]--;
			shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			if (jilushiyonglejige [i] <= 0) {
				shengchengqiu [i].SetActive (false);
			}
		}
		if (i == 3) {
			jilushiyonglejige [i]--;
			shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			if (jilushiyonglejige [i] <= 0) {
				shengchengqiu [i].SetActive (false);
			}
		}
		if (i == 4) {
			jilushiyonglejige [i]--;
			shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			if (jilushiyonglejige [i] <= 0) {
				shengchengqiu [i].SetActive (false);
			}
		}
		if (i == 5) {
			jilushiyonglejige [i]--;
			shengchengqiu [i].transform.Find ("Text").GetComponent<Text> ().text = jilushiyonglejige [i].ToString ();
			if (jilushiyonglejige [i] <= 0) {
				shengchengqiu [i].SetActive (false);
			}
		}
	}
}
