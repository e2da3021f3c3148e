/*
 * Spawns an explosion effect as a child five times at 0.2 s intervals, and deals 1 damage to each
 * monster entering its trigger.
 */
using UnityEngine;

public class bisha3 : MonoBehaviour
{
    public GameObject baozhatexiao;
    void Start()
    {
        Invoke("texiao1xianshi",0.2f);
        Invoke("texiao1xianshi", 0.4f);
        Invoke("texiao1xianshi", 0.6f);
        Invoke("texiao1xianshi", 0.8f);
        Invoke("texiao1xianshi", 1f);
    }


    void Update()
    {

    }
    private void texiao1xianshi()
    { 
        Instantiate(baozhatexiao,this.transform);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // The object is not destroyed here, so each new entry deals 1 more.
        if (other.tag.CompareTo("guaishou") == 0)
        {

            //另一个图层信息，取得减少生命值的函数
            other.GetComponent<guaishou>().jianshengming(1);
        }
    }
}
