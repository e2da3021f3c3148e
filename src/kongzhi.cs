/*
 * Holds level state that other scripts share through the static shili, set in Awake: the kill
 * count, the selected item and badge, and the end-of-game score and coin saving in PlayerPrefs.
 * The raw counter xiaomieguaishou starts at 8, and every shown or saved score is xiaomieguaishou -
 * 8. guankaui calls the jieshu* methods in a fixed order.
 */
using UnityEngine;
using UnityEngine.UI;

public class kongzhi : MonoBehaviour {

	public static kongzhi shili;

	public Color[] yinfuyanse;
	/// <summary>
	/// Holds the suijishu of the clicked nengliangqiu, or 0 when none is selected.
	/// nengliangqiuzhuangtai2 holds the badge number selected in caiqiushengchengdian, or 0 when
	/// none is.
	/// </summary>
	public int nengliangqiuzhuangtai;
	public int nengliangqiuzhuangtai2;
	private int xiaomieguaishou;
	public Text xiaomieguaishouwenzi;
	public GameObject dianjidenengliangqiu;
	public GameObject nengliangqiushili;
	public Transform nengliangqiuweizhi;
	/// <summary>
	/// Counts spawns from shengchengnengliangqiu. Each spawn lowers the chance of the next.
	/// </summary>
	int jilunengliang;
	public int xiaomieguaishougongyong;
	public bool pojilu;
	public GameObject guanggaoanniu;
	/// <summary>
	/// Refreshed every 5 s as xiaomieguaishou / 1000 using integer division on the raw counter.
	/// Example: a raw value of 1000, shown as 992, already gives 1.
	/// </summary>
	public int guaishouzijijiashengming;
	// Use this for initialization
	void Awake () {
		shili = this;
		// Size 10 so that yanseduiwei can fill indices 1 to 9. Index 0 keeps the default all-zero
		// color.
		yinfuyanse = new Color[10];
		yanseduiwei ();

	}
	void Start () {
		nengliangqiuzhuangtai = 0;
		xiaomieguaishou = 8;
		admobguanggao.shili.quedingguanka = 2;
		InvokeRepeating ("mei1000guaishoujiashengming", 0, 5);
	}
	void mei1000guaishoujiashengming(){
		guaishouzijijiashengming = xiaomieguaishou / 1000;
	}
	// Update is called once per frame
	void Update () {
		if (Time.frameCount % 30 == 0) {
			System.GC.Collect ();
		}
	}

	void yanseduiwei(){
		yinfuyanse [1] = new Color (1, 0.6f, 0.6f, 1);
		yinfuyanse [2] = new Color (1, 0.83f, 0.83f, 1);
		yinfuyanse [3] = new Color (1, 0.75f, 0.5f, 1);
		yinfuyanse [4] = new Color (1, 1,  0.75f, 1);
		yinfuyanse [5] = new Color (0.75f, 1, 0.75f, 1);
		yinfuyanse [6] = new Color (0.75f, 0.83f, 0.83f, 1);
		yinfuyanse [7] = new Color (0.75f, 0.75f, 1, 1);
		yinfuyanse [8] = new Color (1, 0.75f, 1, 1);
		yinfuyanse [9] = new Color (0.5f, 0.83f, 1, 1);
	}

	/// <summary>
	/// Adds i to the raw counter. Example: 8 plus three kills gives 11, and 3 is both shown and
	/// shared.
	/// </summary>
	public void xiaomieguaishoujilu(int i){
		xiaomieguaishou += i;
		xiaomieguaishouwenzi.text = "消灭怪兽 ：" + (xiaomieguaishou-8).ToString();
		xiaomieguaishougongyong = xiaomieguaishou - 8;
	}

	/// <summary>
	/// Stores a new best only when the score is strictly greater than the saved one, and sets
	/// pojilu. GetInt returns 0 for a missing key, so a first score of 0 sets no record.
	/// </summary>
	public void jieshudangqianfen(){
		guankaui.shili.jieshudangqianfen.GetComponent<Text> ().text = "消灭小怪兽："+(xiaomieguaishou-8).ToString();
		if (tongji.shili.nandu == 1f) {
			if (xiaomieguaishou - 8 > PlayerPrefs.GetInt ("zuigaofenkunnan")) {
				PlayerPrefs.SetInt ("zuigaofenkunnan", xiaomieguaishou - 8);
				pojilu = true;
			}
		} else  if (tongji.shili.nandu == 1.5f) {
			if (xiaomieguaishou - 8 > PlayerPrefs.GetInt ("zuigaofenyiban")) {
				PlayerPrefs.SetInt ("zuigaofenyiban", xiaomieguaishou - 8);
				pojilu = true;
			}
		} else if (tongji.shili.nandu == 2f) {
			if (xiaomieguaishou - 8 > PlayerPrefs.GetInt ("zuigaofenjiandan")) {
				PlayerPrefs.SetInt ("zuigaofenjiandan", xiaomieguaishou - 8);
				pojilu = true;
			}
		}
	}
	public void jieshuzuigaofen(){

		if (tongji.shili.nandu == 1f) {
			guankaui.shili.jieshuzuigaofen.GetComponent<Text> ().text = "历史最佳：" + PlayerPrefs.GetInt ("zuigaofenkunnan").ToString() + "《困难》";
		} else if (tongji.shili.nandu == 1.5f) {
			guankaui.shili.jieshuzuigaofen.GetComponent<Text> ().text = "历史最佳：" + PlayerPrefs.GetInt ("zuigaofenyiban").ToString() + "《一般》";
		} else if (tongji.shili.nandu == 2f) {
			guankaui.shili.jieshuzuigaofen.GetComponent<Text> ().text = "历史最佳：" + PlayerPrefs.GetInt ("zuigaofenjiandan").ToString() + "《简单》";
		}
	}

	/// <summary>
	/// Coins are added only when the network is reachable. Otherwise a message is shown and nothing
	/// is saved.
	/// </summary>
	public void jieshuzengjiajinbi(){
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			guankaui.shili.jieshujiajinbi.GetComponent<Text> ().text = "网络未连接！";
		} else {
			int bendi = xiaomieguaishou - 8;
			int ceshi = PlayerPrefs.GetInt ("jinbi");
			ceshi = ceshi + bendi;
			PlayerPrefs.SetInt ("jinbi", ceshi);
			guankaui.shili.jieshujiajinbi.GetComponent<Text> ().text = "怪兽币+" + bendi.ToString();
		}
	}

	public void jieshudangqianjinbi(){
		guankaui.shili.jieshudangqianjinbi.GetComponent<Text> ().text = "当前怪兽币：" + PlayerPrefs.GetInt ("jinbi").ToString();
	}

	public void dianjiguanggao(){
		admobguanggao.shili.xianshishipin ();
	}
	/// <summary>
	/// Adds the score to "jinbi" a second time. The text shows twice the score as the gain, and the
	/// button is hidden afterwards.
	/// </summary>
	public void guanggaojiangli(){
		int bendi = xiaomieguaishou - 8;
		int ceshi = PlayerPrefs.GetInt ("jinbi");
		ceshi = ceshi + bendi;
		PlayerPrefs.SetInt ("jinbi", ceshi);
		guankaui.shili.jieshujiajinbi.GetComponent<Text> ().text = "怪兽币+" + (bendi+bendi).ToString();
		jieshudangqianjinbi ();
		guanggaoanniu.SetActive (false);
	}


	/// <summary>
	/// Random.Range with ints excludes the max, so faxian lies in 1..jilunengliang+9. Example: the
	/// first call has a 1-in-9 chance, and after two spawns the chance is 1 in 11. The instance is
	/// parented under nengliangqiuweizhi and then moved to zuobiao's world position.
	/// </summary>
	public void shengchengnengliangqiu(Transform zuobiao){
		int faxian;
		int shuangmu;
		shuangmu = jilunengliang + 10;
		faxian = Random.Range (1, shuangmu);
		if (faxian == 1) {
			GameObject juli1 = Instantiate (nengliangqiushili, nengliangqiuweizhi);
			juli1.transform.position = zuobiao.position;
			jilunengliang += 1;
		}
	}
}
