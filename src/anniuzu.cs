/*
 * Presses the five child buttons named 1 to 5 automatically: every 2.5 s, zidong calls each one's
 * anniu.dianji, 0.5 s apart, and plays a random yy sound. The children are looked up only once in
 * Start, so they must exist by then.
 */
using UnityEngine;

public class anniuzu : MonoBehaviour
{
    private Transform anjian1;
    private Transform anjian2;
    private Transform anjian3;
    private Transform anjian4;
    private Transform anjian5;
    void Start()
    {
        anjian1 = transform.Find("1");
        anjian2 = transform.Find("2");
        anjian3 = transform.Find("3");
        anjian4 = transform.Find("4");
        anjian5 = transform.Find("5");
        InvokeRepeating("zidong", 0, 2.5f);
    }



    void Update()
    {

    }
    void zidong()
    {
        Invoke("anjian1zidong", 0.5f);
        Invoke("anjian2zidong", 1);
        Invoke("anjian3zidong", 1.5f);
        Invoke("anjian4zidong", 2);
        // The fifth press at 2.5 s coincides with the start of the next cycle.
        Invoke("anjian5zidong", 2.5f);
        Invoke("yanshibofang", 0.6f);
    }
    void yanshibofang()
    {
        // Int Random.Range(1, 4) picks 1, 2 or 3.
        yy.shili.bofangfangfa(Random.Range(1,4));
    }
    void anjian1zidong()
    {
        anjian1.GetComponent<anniu>().dianji();
    }
    void anjian2zidong()
    {
        anjian2.GetComponent<anniu>().dianji();
    }
    void anjian3zidong()
    {
        anjian3.GetComponent<anniu>().dianji();
    }
    void anjian4zidong()
    {
        anjian4.GetComponent<anniu>().dianji();
    }
    void anjian5zidong()
    {
        anjian5.GetComponent<anniu>().dianji();
    }
}
