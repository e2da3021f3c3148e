/*
 * Main menu buttons: each open handler activates one window and calls yy.shili.bf16, each close
 * handler deactivates it again, and jingyin toggles the mute flag in tongji, calling
 * yy.shili.jingyin or huifu and dimming the yinxiao button to half alpha while muted.
 */
using UnityEngine;
using UnityEngine.UI;

public class uikongzhi : MonoBehaviour {
    public GameObject xuanzenanduchuangkou;
    public GameObject zhuangbeipeizhichuangkou;
    public GameObject guaishoutucechuangkou;
    public GameObject gouwuchechuangkouchuangkou;
    public Button jingyinBT;
    public GameObject paihangbangchuangkou;
	// Use this for initialization
	void Start () {
        // Overrides any Inspector value, so a child named "yinxiao" with a Button is required.
        jingyinBT = transform.Find("yinxiao").GetComponent<Button>();
        // The mute flag lives in tongji, which survives scene loads, so returning to the menu
        // keeps the dimmed look in step with it.
        if (tongji.shili.yinxiao == false)
        {
            jingyinBT.GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
        }
        tongji.shili.guanggaojiajinbi = 500;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void kaishiyouxi()
    {
        xuanzenanduchuangkou.SetActive(true);
        yy.shili.bf16();
    }

    public void zhuangbeipeizhi()
    {
        zhuangbeipeizhichuangkou.SetActive(true);
        yy.shili.bf16();
    }
    public void guaishoutuce()
    {
        guaishoutucechuangkou.SetActive(true);
        yy.shili.bf16();
    }

    public void jingyin()
    {
        if (tongji.shili.yinxiao == true)
        {
            tongji.shili.yinxiao = false;
            yy.shili.jingyin();
            jingyinBT.GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
        }
        else
        {
            tongji.shili.yinxiao = true;
            yy.shili.huifu();
            jingyinBT.GetComponent<Image>().color = new Vector4(1, 1, 1, 1f);
        }
    }

    public void  paihangbang()//打开排行榜菜单
    {
        paihangbangchuangkou.SetActive(true);
        yy.shili.bf16();
    }
    public void gouwuche()//打开购物车菜单
    {
        gouwuchechuangkouchuangkou.SetActive(true);
        // Called on every opening because the window's Start ran only once, so its coin label
        // would otherwise keep the count from the first opening.
        gouwuchechuangkouchuangkou.GetComponent<gouwuchechuangkou>().gengxinguaishoubi();
        yy.shili.bf16();
    }
    public void guanbipeizhizhuangbei()
    {
        zhuangbeipeizhichuangkou.SetActive(false);
        yy.shili.bf16();
    }
    public void guanbiguaishoutuce()
    {
        guaishoutucechuangkou.SetActive(false);
        yy.shili.bf16();
    }
    public void guanbigouwuche()
    {
        gouwuchechuangkouchuangkou.SetActive(false);
        yy.shili.bf16();
    }
    public void guanbixuanzenandu()
    {
        xuanzenanduchuangkou.SetActive(false);
        yy.shili.bf16();
    }
}
