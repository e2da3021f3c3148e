/*
 * Button for item number bianhao that shows its count from tongji.shili.shuliang. A click with a
 * count above 0 spends one through tongji.shiyongdaoju, asks caiqiushengchengdian to show a ball
 * for that number, refreshes the text and plays bf16. A click with a count of 0 only plays bf17.
 * Only numbers 1 to 5 react to clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class caiqiukongzhi : MonoBehaviour
{
    public int bianhao;
    private int shuliang;
    private Text xianshishuliang;
    void Start()
    {
        // The count is cached here for display only; clicks check tongji's live value instead.
        shuliang = tongji.shili.shuliang[bianhao];
        xianshishuliang = transform.Find("Text").GetComponent<Text>();
        xianshishuliang.text = shuliang.ToString();
    }

    void Update()
    {

    }

    public void dianji()
    {
        if(bianhao==1)
        {
            // The check uses tongji's current count, so spending the item elsewhere is seen even
            // though the cached text is stale.
            if (tongji.shili.shuliang[bianhao] > 0)
            {
                tongji.shili.shiyongdaoju(bianhao);
                caiqiushengchengdian.shili.shengchengqiuxianshi(1);
                // The count is re-read after shiyongdaoju, so the text shows the value left after
                // spending.
                shuliang = tongji.shili.shuliang[bianhao];
                xianshishuliang.text = shuliang.ToString();
                yy.shili.bf16();
            }
            else
            {
                yy.shili.bf17();
            }

        }
        if (bianhao == 2)
        {
            if (tongji.shili.shuliang[bianhao] > 0)
            {
                tongji.shili.shiyongdaoju(bianhao);
                caiqiushengchengdian.shili.shengchengqiuxianshi(2);
                shuliang = tongji.shili.shuliang[bianhao];
                xianshishuliang.text = shuliang.ToString();
                yy.shili.bf16();
            }
            else
            {
                yy.shili.bf17();
            }
        }
        if (bianhao == 3)
        {
            if (tongji.shili.shuliang[bianhao] > 0)
            {
                tongji.shili.shiyongdaoju(bianhao);
                caiqiushengchengdian.shili.shengchengqiuxianshi(3);
                shuliang = tongji.shili.shuliang[bianhao];
                xianshishuliang.text = shuliang.ToString();
                yy.shili.bf16();
            }
            else
            {
                yy.shili.bf17();
            }
        }
        if (bianhao == 4)
        {
            if (tongji.shili.shuliang[bianhao] > 0)
            {
                tongji.shili.shiyongdaoju(bianhao);
                caiqiushengchengdian.shili.shengchengqiuxianshi(4);
                shuliang = tongji.shili.shuliang[bianhao];
                xianshishuliang.text = shuliang.ToString();
                yy.shili.bf16();
            }
            else
            {
                yy.shili.bf17();
            }
        }
        if (bianhao == 5)
        {
            if (tongji.shili.shuliang[bianhao] > 0)
            {
                tongji.shili.shiyongdaoju(bianhao);
                caiqiushengchengdian.shili.shengchengqiuxianshi(5);
                shuliang = tongji.shili.shuliang[bianhao];
                xianshishuliang.text = shuliang.ToString();
                yy.shili.bf16();
            }
            else
            {
                yy.shili.bf17();
            }
        }
    }
}
