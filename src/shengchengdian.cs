/*
 * Spawns one of five monster prefabs at one of five spawn points, both picked at random, repeating
 * while spawning is on. kaishishengcheng starts the loop with period nandu, and jieshushengcheng
 * stops it. nandu is derived from tongji.shili.nandu and kongzhi.shili.guaishouzijijiashengming,
 * and it is recalculated every 5 s.
 */
using UnityEngine;

public class shengchengdian : MonoBehaviour
{
    public GameObject guaishou1;
    public GameObject guaishou2;
    public GameObject guaishou3;
    public GameObject guaishou4;
    public GameObject guaishou5;
    public Transform zuobiao1;
    public Transform zuobiao2;
    public Transform zuobiao3;
    public Transform zuobiao4;
    public Transform zuobiao5;

    private Transform suijizuobiaotr;
    private float shengchengshijian;
    // Public, so that Instantiate hands the period on to a cloned point, which is started before its
    // own Start runs.
    public float nandu;

    void Start()
    {
        nandu = tongji.shili.nandu + kongzhi.shili.guaishouzijijiashengming;
        // The first spawn is delayed by a random 0 to 3 s, which staggers several spawn points.
        shengchengshijian = Random.value * 3;
        InvokeRepeating("nandusuishizengjia", 0, 5);
    }

    private void nandusuishizengjia()
    {
        // Uses a factor of 0.2, unlike Start; for example, a base of 2 and a bonus of 5 give 3.
        nandu = tongji.shili.nandu + kongzhi.shili.guaishouzijijiashengming * 0.2f;
    }

    public void kaishishengcheng()
    {
        // The period is fixed when this call is made, so a later change to nandu only applies
        // after the loop is stopped and started again. Each call adds another repeating loop, and
        // jieshushengcheng cancels all of them by name.
        InvokeRepeating("shengcheng", shengchengshijian ,nandu);     
    }
    public void jieshushengcheng()
    {
        CancelInvoke("shengcheng");
    }

    private void shengcheng()
    {
        // An int range with an exclusive upper bound gives 1 to 5, one for each prefab.
        int suiji = Random.Range(1, 6);
        // The point must be picked before spawning, because each branch below places the clone at
        // suijizuobiaotr.
        suijizuobiao();
        if (suiji == 1)
        {
            GameObject yinfuobj = Instantiate(guaishou1, transform) as GameObject;
            yinfuobj.transform.position = suijizuobiaotr.position;
        }
        if (suiji == 2)
        {
            GameObject yinfuobj = Instantiate(guaishou2, transform) as GameObject;
            yinfuobj.transform.position = suijizuobiaotr.position;
        }
        if (suiji == 3)
        {
            GameObject yinfuobj = Instantiate(guaishou3, transform) as GameObject;
            yinfuobj.transform.position = suijizuobiaotr.position;
        }
        if (suiji == 4)
        {
            GameObject yinfuobj = Instantiate(guaishou4, transform) as GameObject;
            yinfuobj.transform.position = suijizuobiaotr.position;
        }
        if (suiji == 5)
        {
            GameObject yinfuobj = Instantiate(guaishou5, transform) as GameObject;
            yinfuobj.transform.position = suijizuobiaotr.position;

        }
    }

    private void suijizuobiao()
    {
        int suiji = Random.Range(1, 6);
        if (suiji == 1)
        {
            suijizuobiaotr = zuobiao1;
        }
        if (suiji == 2)
        {
            suijizuobiaotr = zuobiao2;
        }
        if (suiji == 3)
        {
            suijizuobiaotr = zuobiao3;
        }
        if (suiji == 4)
        {
            suijizuobiaotr = zuobiao4;
        }
        if (suiji == 5)
        {
            suijizuobiaotr = zuobiao5;

        }

    }
}
