/*
 * Sells one consumable item, picked by bianhao, for 500 coins kept under the PlayerPrefs key
 * "jinbi", and shows the owned count from tongji.shili.shuliang in the child "shuliang"; on a
 * short balance it opens the not-enough panel of zhuangbeipeizhi instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class goumainengliang : MonoBehaviour {
    public int bianhao;
	// Use this for initialization
	void Start () {
        gengxinshuliang();
	}

    //购买物品
    public void goumai()
    {
        // Exactly 500 is enough: 500 coins buy one item and leave 0.
        if(PlayerPrefs.GetInt("jinbi")>=500)
        {
            int s = PlayerPrefs.GetInt("jinbi");
            s = s - 500;
            PlayerPrefs.SetInt("jinbi", s);
            tongji.shili.goumaidaoju(bianhao);
            gengxinshuliang();
            yy.shili.bf9();
            zhuangbeipeizhi.shili.gengxinguaishoubishuliang();
        }
        else
        {
            zhuangbeipeizhi.shili.dakaijinbibugou();
            yy.shili.bf16();
        }
    }

    private void gengxinshuliang()
    {   
        transform.Find("shuliang").GetComponent<Text>().text = "当前数量：" + tongji.shili.shuliang[bianhao].ToString();
    }
}
