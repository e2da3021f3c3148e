/*
 * Holds game state that outlives scene loads: mute flag, weapon levels, item counts, the chosen
 * level name and nandu. Start publishes the instance as tongji.shili and marks it
 * DontDestroyOnLoad, seeds first-run levels, then copies levels and counts from PlayerPrefs into
 * the arrays. shengji, goumaidaoju and shiyongdaoju change one array slot and write it back under
 * the matching key.
 */
using UnityEngine;

public class tongji : MonoBehaviour {
    public static tongji shili;//静态对象
    public bool yinxiao;//用于判断是否静音
    public int[] dengji;
    public int[] shuliang;
    public string guankaminghuancun;
    public float nandu;
    /// <summary>
    /// Set to 500 by uikongzhi when the menu starts.
    /// </summary>
    public int guanggaojiajinbi;
    // Use this for initialization
    void Start ()
    {
        shili = this;
        DontDestroyOnLoad(this.gameObject);

        yinxiao = true;
        // Slots 1 to 5 are used and slot 0 is left at 0; an index above 5 throws.
        dengji = new int[6];
        shuliang = new int[6];
        guankaminghuancun = "1";

        // GetInt returns 0 for a missing key, and levels start at 1, so 0 on "dengji1" means
        // nothing was saved yet.
        if(PlayerPrefs.GetInt("dengji1")==0)//判定是是否第一次打开游戏
        {
            PlayerPrefs.SetInt("dengji1", 1);
            PlayerPrefs.SetInt("dengji2", 1);
            PlayerPrefs.SetInt("dengji3", 1);
            PlayerPrefs.SetInt("dengji4", 1);
            PlayerPrefs.SetInt("dengji5", 1);
        }
        dengjishuliangduiwei();//如果不是第一次打开游戏让防御塔等级对上
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void dengjishuliangduiwei()
    {
        //防御塔等级对上
        dengji[1] = PlayerPrefs.GetInt("dengji1");
        dengji[2] = PlayerPrefs.GetInt("dengji2");
        dengji[3] = PlayerPrefs.GetInt("dengji3");
        dengji[4] = PlayerPrefs.GetInt("dengji4");
        dengji[5] = PlayerPrefs.GetInt("dengji5");

        //道具数量对上
        shuliang[1] = PlayerPrefs.GetInt("shuliang1");
        shuliang[2] = PlayerPrefs.GetInt("shuliang2");
        shuliang[3] = PlayerPrefs.GetInt("shuliang3");
        shuliang[4] = PlayerPrefs.GetInt("shuliang4");
        shuliang[5] = PlayerPrefs.GetInt("shuliang5");
    }
    public void shengji(int i)//武器升级
    {
        // Levels stop at 6; calling at 6 leaves it there and saves it again.
        if(dengji[i]< 6)
        {
            dengji[i]++;
        }
        if(i==1)
        {
            PlayerPrefs.SetInt("dengji1", dengji[i]);
        }
        if(i == 2)
        {
            PlayerPrefs.SetInt("dengji2", dengji[i]);
        }
        if (i == 3)
        {
            PlayerPrefs.SetInt("dengji3", dengji[i]);
        }
        if (i == 4)
        {
            PlayerPrefs.SetInt("dengji4", dengji[i]);
        }
        if (i == 5)
        {
            PlayerPrefs.SetInt("dengji5", dengji[i]);
        }


    }

    public void goumaidaoju(int i)//武器购买
    {
        // Counts have no upper limit here; a purchase adds one and saves.
        shuliang[i]++;
        if (i == 1)
        {
            PlayerPrefs.SetInt("shuliang1", shuliang[i]);
        }
        if (i == 2)
        {
            PlayerPrefs.SetInt("shuliang2", shuliang[i]);
        }
        if (i == 3)
        {
            PlayerPrefs.SetInt("shuliang3", shuliang[i]);
        }
        if (i == 4)
        {
            PlayerPrefs.SetInt("shuliang4", shuliang[i]);
        }
        if (i == 5)
        {
            PlayerPrefs.SetInt("shuliang5", shuliang[i]);
        }
    }

    public void shiyongdaoju(int i)//武器使用
    {
        // Mirror of goumaidaoju: subtracts one and saves under the same key.
        shuliang[i]--;
        if (i == 1)
        {
            PlayerPrefs.SetInt("shuliang1", shuliang[i]);
        }
        if (i == 2)
        {
            PlayerPrefs.SetInt("shuliang2", shuliang[i]);
        }
        if (i == 3)
        {
            PlayerPrefs.SetInt("shuliang3", shuliang[i]);
        }
        if (i == 4)
        {
            PlayerPrefs.SetInt("shuliang4", shuliang[i]);
        }
        if (i == 5)
        {
            PlayerPrefs.SetInt("shuliang5", shuliang[i]);
        }
    }
}
