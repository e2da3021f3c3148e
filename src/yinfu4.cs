/*
 * A three-note spread shot. Each child note gets a random color and a damage value from level slot
 * 4 of tongji.shili.dengji, then flies up, up-right or up-left while spinning. The parent is
 * destroyed after 1.7 s, taking any remaining children with it. Children can be destroyed earlier,
 * so Update checks each one before moving it.
 */
using UnityEngine;
using UnityEngine.UI;

public class yinfu4 : MonoBehaviour
{
    private int suijiwangnazhuan;

    public GameObject yinfu41;
    public GameObject yinfu42;
    public GameObject yinfu43;
    private int dengji;
    // Start is called before the first frame update
    void Start()
    {
        yinfu41.GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];
        yinfu42.GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];
        yinfu43.GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];
        // The 1.7 s lifetime is fixed here, unlike yinfu5, where it scales with level.
        Invoke("shanchu", 1.7f);
        suijiwangnazhuan = Random.Range(1, 3);
        dengji = tongji.shili.dengji[4];
        // Damage by level for 41/42/43: 6 gives 3/2/2, 5 or above 6 gives 2/2/2, 4 gives 2/1/2, 3
        // gives 2/2/1, and 2 gives 2/1/1. A level of 1 or less keeps the prefab values.
        if (dengji==6)
        {
            yinfu41.GetComponent<weili>().yinfuweili = 3;
            yinfu42.GetComponent<weili>().yinfuweili = 2;
            yinfu43.GetComponent<weili>().yinfuweili = 2;
        }
        else if (dengji>4)
        {
            yinfu41.GetComponent<weili>().yinfuweili = 2;
            yinfu42.GetComponent<weili>().yinfuweili = 2;
            yinfu43.GetComponent<weili>().yinfuweili = 2;
        }
        else if (dengji > 3)
        {
            yinfu41.GetComponent<weili>().yinfuweili = 2;
            yinfu42.GetComponent<weili>().yinfuweili = 1;
            yinfu43.GetComponent<weili>().yinfuweili = 2;
        }
        else if (dengji > 2)
        {
            yinfu41.GetComponent<weili>().yinfuweili = 2;
            yinfu42.GetComponent<weili>().yinfuweili = 2;
            yinfu43.GetComponent<weili>().yinfuweili = 1;
        }
        else if (dengji > 1)
        {
            yinfu41.GetComponent<weili>().yinfuweili = 2;
            yinfu42.GetComponent<weili>().yinfuweili = 1;
            yinfu43.GetComponent<weili>().yinfuweili = 1;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // The random value only flips which way the notes spin: 41 always turns opposite to 42 and
        // 43.
        if (suijiwangnazhuan == 1)
        {
            // Unity's == treats a destroyed object as null, so these checks skip children already
            // removed.
            if (yinfu41 != null)
            {
                yinfu41.transform.Rotate(new Vector3(0, 0, 300 * -Time.deltaTime));
            }

            if (yinfu42 != null)
            {
                yinfu42.transform.Rotate(new Vector3(0, 0, 300 * Time.deltaTime));
            }

            if (yinfu43 != null)
            {
                yinfu43.transform.Rotate(new Vector3(0, 0, 300 * Time.deltaTime));
            }
        }
        else 
        {
            if (yinfu41 != null)
            {
                yinfu41.transform.Rotate(new Vector3(0, 0, 300 * Time.deltaTime));
            }

            if (yinfu42 != null)
            {
                yinfu42.transform.Rotate(new Vector3(0, 0, 300 * -Time.deltaTime));
            }

            if (yinfu43 != null)
            {
                yinfu43.transform.Rotate(new Vector3(0, 0, 300 * -Time.deltaTime));
            }
        }
        // The middle note rises at 200 units per second; the side notes rise at 150 and drift 50
        // sideways.
        if (yinfu41 != null)
        {
            yinfu41.transform.position += new Vector3(0, 200 * Time.deltaTime, 0);
        }

        if (yinfu42 != null)
        {
            yinfu42.transform.position += new Vector3(50 * Time.deltaTime, 150 * Time.deltaTime, 0);
        }

        if (yinfu43 != null)
        {
            yinfu43.transform.position += new Vector3(-50 * Time.deltaTime, 150 * Time.deltaTime, 0);
        }
    }

    //寿命结束消失
    private void shanchu()
    {
        Destroy(gameObject);
    }
}
