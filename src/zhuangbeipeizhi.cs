/*
 * Runs the two-page equipment window and serves other scripts through the static shili set in
 * Start: gengxinguaishoubishuliang copies the PlayerPrefs "jinbi" total to its coin label, and
 * dakaijinbibugou opens the not-enough-coins panel. That panel offers a reward video button only
 * when admobguanggao reports the video loaded; dianjiguanggao asks admobguanggao to show it.
 */
using UnityEngine;
using UnityEngine.UI;

public class zhuangbeipeizhi : MonoBehaviour {
    public static zhuangbeipeizhi shili;
    public GameObject yeshu1;
    public GameObject yeshu2;

    public Text yeshutext;

    private Text guaishoubishuliang;

    private int yeshu;

    GameObject jinbibugou;
    public GameObject guanggaoanniu;
    // Use this for initialization
    void Start () {
        // goumainengliang and shengjizhuangbei call through shili, so their calls need this
        // window's Start to have run.
        shili = this;

        yeshu = 1;
        yeshu1 = transform.Find("beijing").Find("1").gameObject;
        yeshu2 = transform.Find("beijing").Find("2").gameObject;
        // These Find calls replace Inspector values and need the children "beijing/1",
        // "beijing/2", "bugou" and "beijing/guaishoubi/1".
        jinbibugou = transform.Find("bugou").gameObject;

        guaishoubishuliang = transform.Find("beijing").Find("guaishoubi").Find("1").GetComponent<Text>();

        gengxinguaishoubishuliang();
        xianshinaye(yeshu);
        yeshutext.text = yeshu.ToString();

        admobguanggao.shili.quedingguanka = 1;
    }

    
    // Update is called once per frame
    void Update () {
		
	}

    public void gengxinguaishoubishuliang()
    {
        guaishoubishuliang.text = PlayerPrefs.GetInt("jinbi").ToString();
    }

    public void dakaijinbibugou()
    {
        jinbibugou.SetActive(true);
        // Checked at each opening, so the button reflects whether a video is loaded now.
        if(admobguanggao.shili.rewardbasedvideo.IsLoaded())
        {
            guanggaoanniu.SetActive(true);
        }
        else
        {
            guanggaoanniu.SetActive(false);
        }
        yy.shili.bf16();
    }

    public void dianjiguanggao()
    {
        admobguanggao.shili.xianshishipin();
        // Hidden right after the request so the same video cannot be requested twice from this
        // panel.
        guanggaoanniu.SetActive(false);
    }

    public void guanbijinbibugou()
    {
        jinbibugou.SetActive(false);
        yy.shili.bf16();
    }

    private void xianshinaye(int i)
    {
        if (i == 1)
        {
            yeshu1.SetActive(true);
            yeshu2.SetActive(false);
        }
        if (i == 2)
        {
            yeshu1.SetActive(false);
            yeshu2.SetActive(true);
        }
    }




    public void youfanye()
    {
        if (yeshu < 2)
        {
            yeshu++;
            yy.shili.bf16();
        }
        xianshinaye(yeshu);
        yeshutext.text = yeshu.ToString();
    }
    public void zuofanye()
    {
        if (yeshu > 1)
        {
            yeshu--;
            yy.shili.bf16();
        }
        xianshinaye(yeshu);
        yeshutext.text = yeshu.ToString();
    }

}
