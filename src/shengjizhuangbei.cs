/*
 * Upgrades one weapon, picked by bianhao, for coins. Its level comes from tongji.shili.dengji; the
 * "xx1" image fills a tenth per level and quedingjiage sets the price of the next step. shengji
 * pays, raises the level through tongji, which saves it, and refreshes the bar, price and coin
 * label.
 */
using UnityEngine;
using UnityEngine.UI;

public class shengjizhuangbei : MonoBehaviour {
    public int bianhao;
    private Image xx1;
    int jiage;

    // Use this for initialization
    void Start () {
        xx1 = transform.Find("xx1").GetComponent<Image>();
        // Level 1 fills 0.1 and the top level 6 fills 0.6.
        xx1.fillAmount = tongji.shili.dengji[bianhao] * 0.1f;
        quedingjiage(tongji.shili.dengji[bianhao]);
        }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void shengji()
    {

        // Example: at level 3 with 2500 coins, 2000 is paid, 500 remain, the level becomes 4 and
        // the next price 4000.
        if (PlayerPrefs.GetInt("jinbi") >= jiage)
        {
            int s = PlayerPrefs.GetInt("jinbi");
            s = s - jiage;
            PlayerPrefs.SetInt("jinbi", s);
            tongji.shili.shengji(bianhao);
            xx1.fillAmount = tongji.shili.dengji[bianhao] * 0.1f;
            quedingjiage(tongji.shili.dengji[bianhao]);
            yy.shili.bf9();
            zhuangbeipeizhi.shili.gengxinguaishoubishuliang();
            }
        else
        {
            zhuangbeipeizhi.shili.dakaijinbibugou();
            yy.shili.bf16();
        }
    }


    /// <summary>
    /// Prices double from 500 at level 1 to 8000 at level 5; level 6 hides the price and the button
    /// instead, and jiage keeps its last value.
    /// </summary>
    void quedingjiage(int i)//用于确定价格和显示价格
    {
        if (i == 1)
        {
            jiage = 500;
            transform.Find("jiage").GetComponent<Text>().text = jiage.ToString();
        }
        else if (i == 2)
        {
            jiage = 1000;
            transform.Find("jiage").GetComponent<Text>().text = jiage.ToString();
        }
        else if (i == 3)
        {
            jiage = 2000;
            transform.Find("jiage").GetComponent<Text>().text = jiage.ToString();
        }
        else if (i == 4)
        {
            jiage = 4000;
            transform.Find("jiage").GetComponent<Text>().text = jiage.ToString();
        }
        else if (i == 5)
        {
            jiage = 8000;
            transform.Find("jiage").GetComponent<Text>().text = jiage.ToString();
        }
        else if (i==6)
        {
            transform.Find("jiage").gameObject.SetActive(false);
            transform.Find("shengji").gameObject.SetActive(false);
        }
    }
}
