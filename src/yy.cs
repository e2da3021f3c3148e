/*
 * Holds the game's sound clips and plays them through three audio sources on request. Other
 * scripts reach it through the static shili, which is set in Start. Clips 1 to 5 and the
 * bofangfangfa switch use yinxiao, clip 6 uses yinxiaoso2, and clips 7 to 18 use yinxiaoso3.
 * jingyin and huifu mute and restore those three sources.
 */
using UnityEngine;

public class yy : MonoBehaviour
{
    public static yy shili;
    //提供本体音效和外置音源组件用于播放音乐
    public AudioSource benti;
    public AudioSource yinxiao;
    public AudioSource yinxiaoso2;
    public AudioSource yinxiaoso3;
    //提供音效1-18
    public AudioClip yinxiao1;
    public AudioClip yinxiao2;
    public AudioClip yinxiao3;
    public AudioClip yinxiao4;
    public AudioClip yinxiao5;
    public AudioClip yinxiao6;
    public AudioClip yinxiao7;
    public AudioClip yinxiao8;
    public AudioClip yinxiao9;
    public AudioClip yinxiao10;
    public AudioClip yinxiao11;
    public AudioClip yinxiao12;
    public AudioClip yinxiao13;
    public AudioClip yinxiao14;
    public AudioClip yinxiao15;
    public AudioClip yinxiao16;
    public AudioClip yinxiao17;
    public AudioClip yinxiao18;
    void Start()
    {
        shili = this;
    }

    void Update()
    {

    }
    public void bf1()
    {
        yinxiao.PlayOneShot(yinxiao1);
    }
    public void bf2()
    {
        yinxiao.PlayOneShot(yinxiao2);
    }
    public void bf3()
    {
        yinxiao.PlayOneShot(yinxiao3);
    }
    public void bf4()
    {
        yinxiao.PlayOneShot(yinxiao4);
    }
    public void bf5()
    {
        yinxiao.PlayOneShot(yinxiao5);
    }
    public void bf6()
    {
        // Clip 6 is skipped while yinxiaoso2 is still playing, so repeated calls never stack it.
        if (!yinxiaoso2.isPlaying)
        {
            yinxiaoso2.PlayOneShot(yinxiao6);
        }
    }


    //bisha设置音效
    public void bf7()
    {
        yinxiaoso3.PlayOneShot(yinxiao7);
    }
    public void bf8()
    {
        yinxiaoso3.PlayOneShot(yinxiao8);
    }
    public void bf9()
    {
        yinxiaoso3.PlayOneShot(yinxiao9);
    }
    public void bf10()
    {
        yinxiaoso3.PlayOneShot(yinxiao10);
    }

    public void bf11()
    {
        // Plays clips 11 and 12 at once on the same source; bisha uses this for attack 3.
        yinxiaoso3.PlayOneShot(yinxiao11);
        yinxiaoso3.PlayOneShot(yinxiao12);
    }

    public void bf12()
    {
        yinxiaoso3.PlayOneShot(yinxiao12);
    }

    public void bf13()
    {
        yinxiaoso3.PlayOneShot(yinxiao13);
    }


    public void bf14()
    {
        yinxiaoso3.PlayOneShot(yinxiao14);
    }

    public void bf15()
    {
        // yinxiaoso3 is shared with clips 7 to 18, so clip 15 is skipped while any of them is
        // still playing, not only clip 15 itself.
        if (!yinxiaoso3.isPlaying)
        {
            yinxiaoso3.PlayOneShot(yinxiao15);
        }
    }

    public void bf16()
    {
        yinxiaoso3.PlayOneShot(yinxiao16);
    }

    public void bf17()
    {
        yinxiaoso3.PlayOneShot(yinxiao17);
    }

    public void bf18()
    {
        yinxiaoso3.PlayOneShot(yinxiao18);
    }
    





    public void  bofangfangfa(int i)//传不同数字调用不同音乐，代替继续添加函数。
    {
        // Only 1, 2 and 3 are handled; other values play nothing.
        if (i==1)
        {
            yinxiao.PlayOneShot(yinxiao1);
        }
        else if (i==2)
        {
            yinxiao.PlayOneShot(yinxiao2);
        }
        else if (i == 3)
        {
            yinxiao.PlayOneShot(yinxiao3);
        }
    }


    //选团音量调整
    public void jingyin()
    {
        yinxiao.volume = 0;
        yinxiaoso2.volume = 0;
        yinxiaoso3.volume = 0;
    }
    public void huifu()
    {
        // Restores fixed levels, with yinxiaoso3 louder than the other two. Neither method sets
        // benti.
        yinxiao.volume = 0.13f;
        yinxiaoso2.volume = 0.13f;
        yinxiaoso3.volume = 0.19f;
    }


}
