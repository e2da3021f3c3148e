/*
 * Toggles a badge whose object name is its number, so int.Parse throws on any other name. The
 * first click dims all badges, lights this one and records its number in kongzhi. The second click
 * dims it, passes the number to bisha.shili.fangbisha, clears the selection and decrements its
 * count through jianqiu.
 */
using UnityEngine;
using UnityEngine.UI;

public class caiqiuxiaohao : MonoBehaviour {
	public bool shifoushanliang;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void xiaohaocaiqiu(){
		yy.shili.bf16 ();
		if (!shifoushanliang) {
			caiqiushengchengdian.shili.quanbianhui ();
			shifoushanliang = true;
			GetComponent<Image> ().color = new Color (GetComponent<Image> ().color.r, GetComponent<Image> ().color.g, GetComponent<Image> ().color.b, 1);
			kongzhi.shili.nengliangqiuzhuangtai2 = int.Parse (name);
		} else if (shifoushanliang) {
			shifoushanliang = false;
			GetComponent<Image> ().color = new Color (GetComponent<Image> ().color.r, GetComponent<Image> ().color.g, GetComponent<Image> ().color.b, 0.5f);
			bisha.shili.fangbisha (int.Parse (name));
			kongzhi.shili.nengliangqiuzhuangtai2 = 0;
			caiqiushengchengdian.shili.jianqiu(int.Parse (name));
		}

	}
}
