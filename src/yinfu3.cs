/*
 * A colored spinning note that drifts diagonally upward and bounces off borders. It passes through
 * a number of monsters set by level slot 3 of tongji.shili.dengji before vanishing. It also
 * vanishes after 3 s.
 */
using UnityEngine;
using UnityEngine.UI;
public class yinfu3 : MonoBehaviour
{
    private int suijiwangnazhuan;
    public GameObject texiao;
    private int jishu;
    private int dengji;

    private int i = 1;
    void Start()
    {
        // Random.Range(1,10) gives indices 1 to 9, so yinfuyanse needs at least ten entries and
        // entry 0 is never picked.
        GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1,10)];
        Invoke("shanchu",3);
        suijiwangnazhuan = Random.Range(1, 3);
        dengji = tongji.shili.dengji[3];
        if (dengji==6)
        {
            GetComponent<weili>().yinfuweili = 2;
        }
    }

    void Update()
    {
        if (suijiwangnazhuan == 1)
        {
            transform.Rotate(new Vector3(0,0,300*Time.deltaTime));
        }
        else
        {
            transform.Rotate(new Vector3(0, 0, 300 * -Time.deltaTime));
        }
        if (i == 1)
        {
            transform.position += new Vector3(-100 * Time.deltaTime, 100 * Time.deltaTime, 0);
        }
        else if (i == 2)
        {
            transform.position += new Vector3(100 * Time.deltaTime, 100 * Time.deltaTime, 0);
        }


    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {
            GameObject g= Instantiate(texiao);
            g.transform.position = this.transform.position;
            jishu ++;
            // The note survives dengji hits and is destroyed on the next one: with dengji 2 it is
            // removed on the third monster, and with 0 on the first.
            if (jishu>dengji)
            {
                Destroy(gameObject);
            }
        }

        if (other.tag.CompareTo("biankuang") == 0)
        {
            if (i==1)
            {
                i = 2;
            }
            else
            {
                i = 1;
            }
        }
    }


    //寿命结束消失
    private void shanchu()
    {
        Destroy(gameObject);
    }
}
