/*
 * Runs the coin shop's waiting box: shaohoudakai opens it, outside code reports the result through
 * goumaidaojuchenggong1 to 3 or goumaishibai, and timed Invoke calls show a timeout text and close
 * it. Coins live in PlayerPrefs "jinbi"; each success adds its pack there and gengxinguaishoubi
 * copies the total to this window's label and the upgrade window's label. Every path ends in
 * shaohouguanbi, which cancels all pending timer calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class gouwuchechuangkou : MonoBehaviour {
    public Text guaishoubi;
    public Text shengjichuangkoujinbi;
    public GameObject shaohouchuangkou;
    public Text shouhouwenzi;
	// Use this for initialization
	void Start () {
        guaishoubi.text = PlayerPrefs.GetInt("jinbi").ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Cancelling shaohouguanbi here also drops the 20-second close still queued when an earlier
    /// result closed the box after 2 seconds.
    /// </summary>
    private void shaohouguanbi()
    {
        shaohouchuangkou.SetActive(false);
        CancelInvoke("chaoshi");
        CancelInvoke("shaohouguanbi");
    }

    public void shaohoudakai()
    {
        shaohouchuangkou.SetActive(true);
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            shouhouwenzi.text = "请链接网络后重试！";
            Invoke("shaohouguanbi", 2f);
            yy.shili.bf17();
        }
        else
        {
            shouhouwenzi.text = "处理中...请稍后...";
            // Online, the timeout text appears at 18 s, two seconds before the box closes at 20 s,
            // unless a result handler cancels chaoshi first.
            Invoke("chaoshi", 18f);
            Invoke("shaohouguanbi", 20f);
            yy.shili.bf16();
        }
        
    }

    private void chaoshi()
    {
        shouhouwenzi.text = "超时，请稍后重试！";
    }

    public void gengxinguaishoubi()
    {
        guaishoubi.text = PlayerPrefs.GetInt("jinbi").ToString();
        shengjichuangkoujinbi.text = PlayerPrefs.GetInt("jinbi").ToString();
    }

    /// <summary>
    /// Each success handler adds its coin pack, cancels the pending timeout text, then schedules the
    /// box to close in 2 seconds; pack 1 adds 10000.
    /// </summary>
    public void goumaidaojuchenggong1()
    {
        int s = PlayerPrefs.GetInt("jinbi");
        s = s + 10000;
        PlayerPrefs.SetInt("jinbi", s);
        gengxinguaishoubi();
        shouhouwenzi.text = "成功！怪兽币+10000";
        CancelInvoke("chaoshi");
        Invoke("shaohouguanbi", 2f);
        yy.shili.bf18();
    }
    public void goumaidaojuchenggong2()
    {
        int s = PlayerPrefs.GetInt("jinbi");
        s = s + 20000;
        PlayerPrefs.SetInt("jinbi", s);
        gengxinguaishoubi();
        shouhouwenzi.text = "成功！怪兽币+20000";
        CancelInvoke("chaoshi");
        Invoke("shaohouguanbi", 2f);
        yy.shili.bf18();
    }
    public void goumaidaojuchenggong3()
    {
        int s = PlayerPrefs.GetInt("jinbi");
        s = s + 30000;
        PlayerPrefs.SetInt("jinbi", s);
        gengxinguaishoubi();
        shouhouwenzi.text = "成功！怪兽币+30000";
        CancelInvoke("chaoshi");
        Invoke("shaohouguanbi", 2f);
        yy.shili.bf18();
    }

    public void goumaishibai()
    {
        shouhouwenzi.text = "购买失败！";
        // chaoshi is not cancelled here, but the close 2 seconds later cancels it if it has not
        // fired yet.
        Invoke("shaohouguanbi", 2f);
        yy.shili.bf17();
    }

}
