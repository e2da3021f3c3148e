/*
 * A clickable item that picks suijishu from 1 to 5, colors itself by that value, pulses, fades and
 * destroys itself after 10 s. Every 0.5 s it shrinks by 0.2, regrows 0.25 s later and loses 0.05
 * alpha, so 20 pulses take the alpha from 1 to about 0. The first click stores the item in kongzhi
 * and stops the pulse. The second click passes suijishu to bisha.shili.fangbisha, clears kongzhi
 * and destroys the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class nengliangqiu : MonoBehaviour {
	public int suijishu;
	int jishu;
	Vector3 biandasuoxiaozhi;
	Color bantuming;
	Color manmantouming;

	// Use this for initialization
	void Start () {
		biandasuoxiaozhi = new Vector3 (0.2f, 0.2f, 0);
		bantuming = new Color (0, 0, 0, 1);
		manmantouming = new Color (0, 0, 0, 0.05f);
		suijishu = Random.Range (1, 6);
		yansekongzhi ();
		InvokeRepeating ("biandasuoxiao", 0, 0.5f);
		Destroy (gameObject, 10f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void biandasuoxiao(){
		suoxiao ();
		Invoke ("bianda", 0.25f);
		var mImg = GetComponent<Image>();
		mImg.color = mImg.color - manmantouming;
	}
	void zhengchang(){
		transform.localScale = new Vector3 (1f, 1f, 1f);
	}
	void bianda(){
		transform.localScale += biandasuoxiaozhi;
	}
	void suoxiao(){
		transform.localScale -= biandasuoxiaozhi;
	}
	public void dianji(){
		kongzhi.shili.nengliangqiuzhuangtai = suijishu;
		kongzhi.shili.dianjidenengliangqiu = gameObject;
		jishu++;
		CancelInvoke ("biandasuoxiao");
		// The delay of 0.3 s falls after any pending bianda at 0.25 s, so the item settles at
		// scale 1 whichever phase the pulse stopped in.
		Invoke ("zhengchang", 0.3f);
		yy.shili.bf13 ();
		var mImg = GetComponent<Image>();
		// Adds 1 to alpha with RGB unchanged, undoing the fade.
		mImg.color = mImg.color + bantuming;
		if (jishu > 1) {
			bisha.shili.fangbisha (suijishu);
			kongzhi.shili.nengliangqiuzhuangtai = 0;
			kongzhi.shili.dianjidenengliangqiu = null;
			Destroy (gameObject);
		}
	}
	void yansekongzhi(){
		if (suijishu == 1) {
			GetComponent<Image> ().color = new Color (1, 0.5f, 0.5f, 1);
		}
		if (suijishu == 2) {
			GetComponent<Image> ().color = new Color (0.5f, 0.75f, 1, 1);
		}
		if (suijishu == 3) {
			GetComponent<Image> ().color = new Color (1, 0.75f, 0.5f, 1);
		}
		if (suijishu == 4) {
			GetComponent<Image> ().color = new Color (0.75f, 0.5f, 1, 1);
		}
		if (suijishu == 5) {
			GetComponent<Image> ().color = new Color (0.5f, 1, 0.5f, 1);
		}
	}
}
