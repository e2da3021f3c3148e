/*
 * Fires the five ultimate attacks by number: fangbisha runs the matching method and plays its
 * sound through yy.shili. Attacks 1, 3, 4 and 5 spawn their prefab as a child of this object.
 * Attack 2 spawns nothing and fills the wuxianpugb image over time instead. shili is set in Start,
 * so callers must wait until this object has started.
 */
using UnityEngine;
using UnityEngine.UI;

public class bisha : MonoBehaviour
{
    public static bisha shili;
    public GameObject bisha1;
    public GameObject bisha2;
    public GameObject bisha3;
    public GameObject bisha4;
    public GameObject bisha5;
    public GameObject wuxianpugb;
    void Start()
    {
        shili=this;
    }


  


    void Update()
    {
        
    }
    //音符子弹分离。
    private void bisha1fangfa() //= 烧断子弹
    { 
        Instantiate(bisha1,this.transform);
    }

    private void bisha2fangfa()  //=无限子弹
    {
        // Eleven steps each add 0.2 to the fill. fillAmount is clamped to 0..1, so an empty bar is
        // full after five steps (1 s) and the later steps change nothing.
        Invoke("wuxianoujiashu", 0.2f);
        Invoke("wuxianoujiashu", 0.4f);
        Invoke("wuxianoujiashu", 0.6f);
        Invoke("wuxianoujiashu", 0.8f);
        Invoke("wuxianoujiashu", 1f);

        Invoke("wuxianoujiashu",1.2f);
        Invoke("wuxianoujiashu",1.4f);
        Invoke("wuxianoujiashu",1.6f);
        Invoke("wuxianoujiashu",1.8f);
        Invoke("wuxianoujiashu", 2f);
        Invoke("wuxianoujiashu", 3f);
    }
    private void bisha3fangfa()  //= 重生子弹特效
    {
        Instantiate(bisha3,this.transform);
    }

    private void bisha4fangfa() //= 旋转炎
    {
        Instantiate(bisha4,this.transform);
    } 
    private void bisha5fangfa() //= 存在子弹
    {
        Instantiate(bisha5,this.transform);
    }

    //大招子弹分离。
    public void fangbisha(int i)
    {
        // Any value other than 1 to 5 does nothing.
        if (i==1)
        {
            bisha1fangfa();
            //播放大招声音
            yy.shili.bf8();
        }
        else if (i == 2)
        {
            bisha2fangfa();
            yy.shili.bf9();
        }
        else if (i == 3)
        {
            bisha3fangfa();
            yy.shili.bf11();
        }
        else if (i == 4)
        {
            bisha4fangfa();
            yy.shili.bf7();
        }
        else if (i == 5)
        {
            bisha5fangfa();
            yy.shili.bf10();
        }
    }


    private void wuxianoujiashu()
    {
        wuxianpugb.SetActive(true);
        wuxianpugb.GetComponent<Image>().fillAmount += 0.2f;
    }

    public void lanyinfutexiao(float i)
    {
        wuxianpugb.GetComponent<Image>().fillAmount +=i;
    }

}
