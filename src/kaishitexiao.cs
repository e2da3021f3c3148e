/*
 * Reveals seven child objects named "1" to "7" one after another, 0.1 seconds apart, calling
 * yy.shili.bf16 as each appears.
 */
using UnityEngine;

public class kaishitexiao : MonoBehaviour {
    GameObject[] wenzi;
	// Use this for initialization
	void Start () {
        // Eight slots so the child names match the indexes; slot 0 stays null and is never used.
        wenzi = new GameObject[8];
        wenzi[1] = transform.Find("1").gameObject;
        wenzi[2] = transform.Find("2").gameObject;
        wenzi[3] = transform.Find("3").gameObject;
        wenzi[4] = transform.Find("4").gameObject;
        wenzi[5] = transform.Find("5").gameObject;
        wenzi[6] = transform.Find("6").gameObject;
        wenzi[7] = transform.Find("7").gameObject;
        // Invoke takes method names as strings, so renaming any xianshi method without updating
        // these strings stops its reveal; the delays 0.1 to 0.7 set the order.
        Invoke("xianshi1",0.1f);
        Invoke("xianshi2", 0.2f);
        Invoke("xianshi3", 0.3f);
        Invoke("xianshi4", 0.4f);
        Invoke("xianshi5", 0.5f);
        Invoke("xianshi6", 0.6f);
        Invoke("xianshi7", 0.7f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void xianshi1()
    {
        wenzi[1].SetActive(true);
        yy.shili.bf16();
    }
    void xianshi2()
    {
        wenzi[2].SetActive(true);
        yy.shili.bf16();
    }
    void xianshi3()
    {
        wenzi[3].SetActive(true);
        yy.shili.bf16();
    }
    void xianshi4()
    {
        wenzi[4].SetActive(true);
        yy.shili.bf16();
    }
    void xianshi5()
    {
        wenzi[5].SetActive(true);
        yy.shili.bf16();
    }
    void xianshi6()
    {
        wenzi[6].SetActive(true);
        yy.shili.bf16();
    }
    void xianshi7()
    {
        wenzi[7].SetActive(true);
        yy.shili.bf16();
    }
}
