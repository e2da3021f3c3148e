using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class guankaui : MonoBehaviour {

	public static guankaui shili;

	public GameObject shezhi;
	public GameObject jieshugb;
	public Button jingyinBT;
	public GameObject tishi;
	public GameObject tishi2;
	public Text zuigaofen;
	public Text dangqianfen;
	public GameObject jieshuzuigaofen;
	public GameObject jieshudangqianfen;
	public GameObject jieshujiajinbi;
	public GameObject jieshudangqianjinbi;
	public GameObject jieshubiaoti;


	// Use this for initialization
	void Start () {
		shili = this;
		if (!tongji.shili.yinxiao) {
			jingyinBT.GetComponent<Image> ().color = new Vector4 (1, 1, 1, 0.5f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The order matters here. kongzhi.jieshudangqianfen saves a new best score before
	/// jieshuzuigaofen reads it, so a record shows at once. Likewise, jieshuzengjiajinbi adds to
	/// "jinbi" before jieshudangqianjinbi displays the total.
	/// </summary>
	void jieshugengxinxinxi(){
		jieshugengxinxinxi1 ();
		jieshugengxinxinxi2 ();
		jieshugengxinxinxi3 ();
		jieshugengxinxinxi4 ();
		jieshugengxinxinxi5 ();
	}

	void jieshugengxinxinxi1(){
		kongzhi.shili.jieshudangqianfen ();
	}
	void jieshugengxinxinxi2(){
		kongzhi.shili.jieshuzuigaofen ();
	}
	void jieshugengxinxinxi3(){
		kongzhi.shili.jieshuzengjiajinbi ();
	}
	void jieshugengxinxinxi4(){
		kongzhi.shili.jieshudangqianjinbi ();
	}
	void jieshugengxinxinxi5(){
	}

	public void dianjishezhi(){
		shezhi.SetActive (true);
		// Difficulty is matched by exact float equality against 1, 1.5 or 2. Any other value
		// leaves the best-score text unchanged.
		if (tongji.shili.nandu == 1f) {
			zuigaofen.text = "历史最佳："+PlayerPrefs.GetInt("zuigaofenkunnan").ToString()+ "《困难》";
		} else if (tongji.shili.nandu == 1.5f) {
			zuigaofen.text = "历史最佳："+PlayerPrefs.GetInt("zuigaofenyiban").ToString()+ "《一般》";
		} else if (tongji.shili.nandu == 2f) {
			zuigaofen.text = "历史最佳："+PlayerPrefs.GetInt("zuigaofenjiandan").ToString() + "《简单》";
		}
		dangqianfen.text = "消灭小怪兽：" + kongzhi.shili.xiaomieguaishougongyong.ToString();
		Time.timeScale = 0;
		yy.shili.bf16 ();
	}

	public void jieshu(){
		jieshugb.SetActive (true);
		jieshugengxinxinxi ();
		Time.timeScale = 0;
	}

	public void jixu(){
		shezhi.SetActive (false);
		Time.timeScale = 1;
		yy.shili.bf16 ();
	}
	public void chongxin(){
		yy.shili.bf16 ();
		SceneManager.LoadSceneAsync ("guankaguodu");
		tongji.shili.guankaminghuancun = ("1");
		Time.timeScale = 1f;
	}
	public void fanhui(){
		yy.shili.bf16 ();
		SceneManager.LoadSceneAsync ("guankaguodu");
		tongji.shili.guankaminghuancun = "kaishi";
		Time.timeScale = 1;
	}
	public void jingyin(){
		yy.shili.bf16 ();
		// Flips the shared flag in tongji. Alpha 0.5 on the button marks the muted state, matching
		// Start.
		if (tongji.shili.yinxiao) {
			tongji.shili.yinxiao = false;
			yy.shili.jingyin ();
			jingyinBT.GetComponent<Image> ().color = new Vector4 (1, 1, 1, 0.5f);
		} else {
			tongji.shili.yinxiao = true;
			yy.shili.huifu ();
			jingyinBT.GetComponent<Image> ().color = new Vector4 (1, 1, 1, 1);
		}
	}
	public void dakaitishi(){
		tishi.SetActive (true);
		yy.shili.bf16 ();
	}
	public void guanbitishi(){
		tishi.SetActive (false);
		yy.shili.bf16 ();
	}

	public void dakaitishi2(){
		tishi2.SetActive (true);
		yy.shili.bf16 ();
	}
	public void guanbitishi2(){
		tishi2.SetActive (false);
		yy.shili.bf16 ();
	}
	public void dakaipaihangbang(){
		yy.shili.bf16 ();
	}
}
