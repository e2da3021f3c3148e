/*
 * Holds one button's queue of up to five coloured notes and drives both its display and its
 * playback. suanshunxu is the queue itself, with slots 1 to 5 and 0 meaning empty. genxintu copies
 * it into suanyinfu and shows, hides and colours the five icons to match. shengji either takes a
 * collected colour from kongzhi's two energy-ball states or, when both are 0, fires the newest
 * note through bisha. dianji plays the queue back in order by scheduling suanyinfu1 to suanyinfu5,
 * each of which spawns a note prefab and flashes its icon.
 */
using UnityEngine.UI;
using UnityEngine;

public class anniu : MonoBehaviour
{
    public Transform shengchengdian;
    public GameObject yinfu;
    public GameObject yinfu2;
    public GameObject yinfu3;
    public GameObject yinfu4;
    public GameObject yinfu5;
    /// <summary>
    /// Playback copy of the queue, read by dianji and by suanyinfu1 to suanyinfu5. It is only
    /// written from suanshunxu, so it matches the queue after every genxintu call.
    /// </summary>
    private int[] suanyinfu;
    /// <summary>
    /// The queue: slots 1 to 5 hold colour codes 1 to 5 and 0 means empty, while indices 0 and 6
    /// are never used. Notes are added at the lowest empty slot and fired from the highest filled
    /// one.
    /// </summary>
    private int[] suanshunxu;
    public Image tu1;
    public Image tu2;
    public Image tu3;
    public Image tu4;
    public Image tu5;
    public Sprite hong;
    public Sprite huang;
    public Sprite lan;
    public Sprite lv;
    public Sprite zi;
    /// <summary>
    /// Last sprite chosen by fanhuiyanse. It is kept between calls, so a code outside 1 to 5
    /// returns the previous choice, which is null before the first valid code.
    /// </summary>
    private Sprite yanse;
    /// <summary>
    /// Dim grey that an icon returns to 0.4 s after its note plays.
    /// </summary>
    private Vector4 shanshuo1 = new Vector4(0.5f, 0.5f, 0.5f, 1);
    /// <summary>
    /// Full white shown while a note is playing.
    /// </summary>
    private Vector4 shanshuo2 = new Vector4(1, 1, 1, 1) ;
    /// <summary>
    /// Index of the highest filled slot as left by genxintu; for example, slots {3, 1, 0, 0, 0}
    /// leave it at 2. If every slot is empty, it keeps its previous value.
    /// </summary>
    public int bofangnageshengyin;
    void Start ()
    {  
        suanyinfu = new int[7] ;
        suanshunxu = new int[7] ;
        shifoumanle = false;
        // Random.Range with int bounds excludes the upper one, so the starting note is a colour
        // from 1 to 5 placed in slot 1.
        suijishu = Random.Range(1, 6) ;
        suanyinfu[1] = suijishu ;
        suanshunxu[1] = suijishu ;
        bofangnageshengyin = 1;
        genxintu();       
    }

    /// <summary>
    /// Set when shengji fills slot 5. While it is set, a new colour overwrites an existing slot
    /// instead of being appended. The next fire clears it.
    /// </summary>
    bool shifoumanle;

    /// <summary>
    /// Walks slots 1 to 5 in order. A filled slot shows its icon with the colour's sprite and
    /// copies into suanyinfu, and an empty slot hides its icon and copies the 0. Because every slot
    /// is rewritten, any sprite set just before the call is replaced by this mapping.
    /// </summary>
    private void genxintu()  
    {
        if (suanshunxu[1] != 0)
        {
            tu1.gameObject.SetActive(true);
            tu1.sprite = fanhuiyanse(suanshunxu[1]);                   
            suanyinfu[1] = suanshunxu[1];
            bofangnageshengyin = 1;
        }            
        else { suanyinfu[1] = suanshunxu[1]; tu1.gameObject.SetActive(false); }

        if (suanshunxu[2] != 0)
        {
            tu2.gameObject.SetActive(true);
            tu2.sprite = fanhuiyanse(suanshunxu[2]);                       
            suanyinfu[2] = suanshunxu[2];
            bofangnageshengyin = 2;
        }              
        else { suanyinfu[2] = suanshunxu[2]; tu2.gameObject.SetActive(false);}

        if (suanshunxu[3] != 0)
        {
            tu3.gameObject.SetActive(true);
            tu3.sprite = fanhuiyanse(suanshunxu[3]);             
            suanyinfu[3] = suanshunxu[3];
            bofangnageshengyin = 3;
        }
           
        else { suanyinfu[3] = suanshunxu[3]; tu3.gameObject.SetActive(false); }

        if (suanshunxu[4] != 0)
        {
            tu4.gameObject.SetActive(true);
            tu4.sprite = fanhuiyanse(suanshunxu[4]);          
            suanyinfu[4] = suanshunxu[4];
            bofangnageshengyin = 4;
        }
        else { suanyinfu[4] = suanshunxu[4]; tu4.gameObject.SetActive(false); }

        if (suanshunxu[5] != 0)
        {
            tu5.gameObject.SetActive(true);
            tu5.sprite = fanhuiyanse(suanshunxu[5]);
            suanyinfu[5] = suanshunxu[5];
            bofangnageshengyin = 5;
        }
        else { suanyinfu[5] = suanshunxu[5]; tu5.gameObject.SetActive(false); }
    }

    /// <summary>
    /// Code 1 gives hong, 2 lan, 3 zi, 4 huang and 5 lv, an order that differs from the fields'
    /// declaration order.
    /// </summary>
    private Sprite fanhuiyanse(int i)
    {
        if (i == 1) { yanse = hong; }
        else if(i == 2) { yanse = lan; }
        else if (i == 3) { yanse = zi; }
        else if (i == 4) { yanse = huang; }
        else if (i == 5) { yanse = lv; }
        return yanse;
    }

    int suijishu;

    void Update () {
	}

    /// <summary>
    /// Called once per action. If kongzhi holds a collected colour in nengliangqiuzhuangtai2 or
    /// nengliangqiuzhuangtai, that colour joins the queue; if both are 0, the newest note is fired
    /// instead.
    /// </summary>
    public void shengji()
    {     
        #region 新音符
        // The two states are checked one after the other below, so one call can take in two
        // colours, with state 2 going first.
        if (kongzhi.shili.nengliangqiuzhuangtai != 0 || kongzhi.shili.nengliangqiuzhuangtai2 != 0)
        {
            if (kongzhi.shili.nengliangqiuzhuangtai2 != 0)
            {
                // The state is read and zeroed before anything else, so the same colour is never
                // taken twice.
                int suiji = kongzhi.shili.nengliangqiuzhuangtai2;
                kongzhi.shili.nengliangqiuzhuangtai2 = 0;
                caiqiushengchengdian.shili.jianqiu(suiji);
                caiqiushengchengdian.shili.quanbianhui();
                yy.shili.bf14();

                // Not full: the colour goes into the lowest empty slot.
                if (!shifoumanle)
                {
                    if (suanshunxu[1] == 0)
                    {
                        suanshunxu[1] = suiji;
                        tu1.gameObject.SetActive(true);
                        tu1.sprite = fanhuiyanse(suanshunxu[1]);                 
                        suanyinfu[1] = suanshunxu[1];
                        genxintu();
                    }
                    else if (suanshunxu[2] == 0)
                    {
                        suanshunxu[2] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[2]);                  
                        suanyinfu[2] = suanshunxu[2];
                        genxintu();
                    }
                    else if (suanshunxu[3] == 0)
                    {
                        suanshunxu[3] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[3]);                     
                        suanyinfu[3] = suanshunxu[3];
                        genxintu();
                    }
                    else if (suanshunxu[4] == 0)
                    {
                        suanshunxu[4] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[4]);                       
                        suanyinfu[4] = suanshunxu[4];
                        genxintu();
                    }
                    else if (suanshunxu[5] == 0)
                    {
                        suanshunxu[5] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[5]);              
                        suanyinfu[5] = suanshunxu[5];
                        genxintu();
                        // Filling slot 5 switches later additions to overwrite mode.
                        shifoumanle = true;
                    }

                }
                else if (shifoumanle)
                {
                    // Full: the first slot holding a different colour is overwritten. For example,
                    // slots {2,2,4,2,2} with colour 2 overwrite slot 3. Only when all five already
                    // match is the colour sent straight to bisha.fangbisha.
                    if (suanshunxu[1] != suiji) 
                    { suanshunxu[1] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[1]); suanyinfu[1] = suanshunxu[1]; genxintu();}
                    else if (suanshunxu[2] != suiji)
                    { suanshunxu[2] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[2]); suanyinfu[2] = suanshunxu[2]; genxintu(); }
                    else if (suanshunxu[3] != suiji)
                    { suanshunxu[3] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[3]); suanyinfu[3] = suanshunxu[3]; genxintu(); }
                    else if (suanshunxu[4] != suiji)
                    { suanshunxu[4] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[4]); suanyinfu[4] = suanshunxu[4]; genxintu(); }
                    else if (suanshunxu[5] != suiji)
                    { suanshunxu[5] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[5]); suanyinfu[5] = suanshunxu[5]; genxintu(); }
                    else
                    {
                        bisha.shili.fangbisha(suiji);
                    }
                }             
            }

            if (kongzhi.shili.nengliangqiuzhuangtai != 0)
            {
                // This state comes with a clicked ball object, which is destroyed and its
                // reference cleared here. The state 2 path instead asks caiqiushengchengdian to
                // remove the ball and calls quanbianhui.
                int suiji = kongzhi.shili.nengliangqiuzhuangtai;
                kongzhi.shili.nengliangqiuzhuangtai = 0;
                Destroy(kongzhi.shili.dianjidenengliangqiu);
                kongzhi.shili.dianjidenengliangqiu = null;
                yy.shili.bf14();

                if (!shifoumanle)
                {
                    if (suanshunxu[1] == 0)
                    {
                        suanshunxu[1] = suiji;
                        tu1.gameObject.SetActive(true);
                        tu1.sprite = fanhuiyanse(suanshunxu[1]);                   
                        suanyinfu[1] = suanshunxu[1];
                        genxintu();
                    }
                    else if (suanshunxu[2] == 0)
                    {
                        suanshunxu[2] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[2]);                 
                        suanyinfu[2] = suanshunxu[2];
                        genxintu();
                    }
                    else if (suanshunxu[3] == 0)
                    {
                        suanshunxu[3] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[3]);
                        suanyinfu[3] = suanshunxu[3];
                        genxintu();
                    }
                    else if (suanshunxu[4] == 0)
                    {
                        suanshunxu[4] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[4]);                  
                        suanyinfu[4] = suanshunxu[4];
                        genxintu();
                    }
                    else if (suanshunxu[5] == 0)
                    {
                        suanshunxu[5] = suiji;
                        tu2.gameObject.SetActive(true);
                        tu2.sprite = fanhuiyanse(suanshunxu[5]);
                        suanyinfu[5] = suanshunxu[5];
                        genxintu();
                        shifoumanle = true;
                    }

                }
                else if (shifoumanle)
                {
                    if (suanshunxu[1] != suiji)
                    { suanshunxu[1] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[1]); suanyinfu[1] = suanshunxu[1]; genxintu(); }
                    else if (suanshunxu[2] != suiji)
                    { suanshunxu[2] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[2]); suanyinfu[2] = suanshunxu[2]; genxintu();}
                    else if (suanshunxu[3] != suiji)
                    { suanshunxu[3] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[3]); suanyinfu[3] = suanshunxu[3]; genxintu();}
                    else if (suanshunxu[4] != suiji)
                    { suanshunxu[4] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[4]); suanyinfu[4] = suanshunxu[4]; genxintu();}
                    else if (suanshunxu[5] != suiji)
                    { suanshunxu[5] = suiji; tu1.sprite = fanhuiyanse(suanshunxu[5]); suanyinfu[5] = suanshunxu[5]; genxintu();}
                    else
                    {
                    bisha.shili.fangbisha(suiji);
                    }
    
                }
            }
        }
        else if(kongzhi.shili.nengliangqiuzhuangtai == 0 && kongzhi.shili.nengliangqiuzhuangtai2 == 0)
        {
            // Firing ends overwrite mode, so the next collected colour is appended again.
            shifoumanle = false;
            #endregion
            #region 射击
            int shejiyinfu = 0;
            // Fires the highest filled slot, last in first out: slots {2,4,1,0,0} fire colour 1
            // from slot 3 and leave {2,4,0,0,0}. An empty queue fires nothing.
            if (suanshunxu[5] != 0)
            {
                shejiyinfu = suanshunxu[5];
                bisha.shili.fangbisha(shejiyinfu);
                suanshunxu[5] = 0;
                genxintu();
            }
            else if (suanshunxu[4] != 0)
            {
                shejiyinfu = suanshunxu[4];
                bisha.shili.fangbisha(shejiyinfu);
                suanshunxu[4] = 0;
                genxintu();
            }
            else if (suanshunxu[3] != 0)
            {
                shejiyinfu = suanshunxu[3];
                bisha.shili.fangbisha(shejiyinfu);
                suanshunxu[3] = 0;
                genxintu();
            }
            else if (suanshunxu[2] != 0)
            {
                shejiyinfu = suanshunxu[2];
                bisha.shili.fangbisha(shejiyinfu);
                suanshunxu[2] = 0;
                genxintu();
            }
            else if (suanshunxu[1] != 0)
            {
                shejiyinfu = suanshunxu[1];
                bisha.shili.fangbisha(shejiyinfu);
                suanshunxu[1] = 0;
                genxintu();
            }
            #endregion
        }
    }

    /// <summary>
    /// A guaishou-tagged collider reaching this button calls guankaui.shili.jieshu.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {
            guankaui.shili.jieshu();
        }
    }

    /// <summary>
    /// Schedules one playback per filled slot at 0.1, 0.5, 1, 1.5 and 2 s. The filled check reads
    /// suanyinfu now, but each suanyinfuN reads its slot again when it runs, so a queue change in
    /// between changes the note that is spawned.
    /// </summary>
    public void dianji()
    {

        if (suanyinfu[1] != 0) { Invoke("suanyinfu1", 0.1f); }
        if (suanyinfu[2] != 0) { Invoke("suanyinfu2", 0.5f); }
        if (suanyinfu[3] != 0) { Invoke("suanyinfu3", 1f); }
        if (suanyinfu[4] != 0) { Invoke("suanyinfu4", 1.5f); }
        if (suanyinfu[5] != 0) { Invoke("suanyinfu5", 2f); }

    }

    /// <summary>
    /// Makes the Button on this object clickable again.
    /// </summary>
    private void anjiankedian()
    {
        GetComponent<Button>().interactable = true;
    }

    private void genjusuanyinfushengchengyinfu()
    {
            Invoke("shengchengbutongyinfu", 0.5f);      
    }

    /// <summary>
    /// Codes 1 to 5 spawn yinfu to yinfu5 as children of shengchengdian, and any other code,
    /// including 0, spawns nothing.
    /// </summary>
    private void shengchengbutongyinfu(int i)
    {
       if(i==1)
        {
            GameObject yinfuobj = Instantiate(yinfu, shengchengdian) as GameObject;
        }
        if (i == 2)
        {
            GameObject yinfuobj = Instantiate(yinfu2, shengchengdian) as GameObject;
        }
        if (i == 3)
        {
            GameObject yinfuobj = Instantiate(yinfu3, shengchengdian) as GameObject;
        }
        if (i == 4)
        {
            GameObject yinfuobj = Instantiate(yinfu4, shengchengdian) as GameObject;
        }
        if (i == 5)
        {
            GameObject yinfuobj = Instantiate(yinfu5, shengchengdian) as GameObject;
        }

    }
    /// <summary>
    /// Plays slot 1: spawns its note, lights the icon white and schedules bianhui1 to dim it 0.4 s
    /// later. suanyinfu2 to suanyinfu5 do the same for their slots.
    /// </summary>
    private void suanyinfu1()
    {
        shengchengbutongyinfu(suanyinfu[1]);
        tu1.color = shanshuo2;
        Invoke("bianhui1", 0.4f);

    }
    private void suanyinfu2()
    {
        shengchengbutongyinfu(suanyinfu[2]);
        tu2.color = shanshuo2;
        Invoke("bianhui2", 0.4f);
    }
    private void suanyinfu3()
    {
        shengchengbutongyinfu(suanyinfu[3]);
        tu3.color = shanshuo2;
        Invoke("bianhui3", 0.4f);
    }
    private void suanyinfu4()
    {
        shengchengbutongyinfu(suanyinfu[4]);
        tu4.color = shanshuo2;
        Invoke("bianhui4", 0.4f);
    }
    private void suanyinfu5()
    {
        shengchengbutongyinfu(suanyinfu[5]);
        tu5.color = shanshuo2;
        Invoke("bianhui5", 0.4f);
    }
    /// <summary>
    /// Restores icon 1 to dim grey; bianhui2 to bianhui5 do the same for icons 2 to 5.
    /// </summary>
    private void bianhui1()
    {
        tu1.color = shanshuo1;
    }
    private void bianhui2()
    {
        tu2.color = shanshuo1;
    }
    private void bianhui3()
    {
        tu3.color = shanshuo1;
    }
    private void bianhui4()
    {
        tu4.color = shanshuo1;
    }
    private void bianhui5()
    {
        tu5.color = shanshuo1;
    }
}
