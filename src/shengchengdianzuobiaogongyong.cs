/*
 * Manages the regular enemy spawn points and the timing of boss fights. A repeating tick opens one
 * more point each time, up to 50; points 11 and above are created as copies of earlier ones. A
 * countdown of 50 to 99 seconds calls shengchengboos on the boss spawner and halts every point. A
 * dying boss calls boossiwang through the static shili, which restarts the countdown and reopens
 * the points.
 */
using UnityEngine;
using UnityEngine.UI;


public class shengchengdianzuobiaogongyong : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so it is ready before any Start that uses it.
    /// </summary>
    public static shengchengdianzuobiaogongyong shili;

    GameObject[] shengchengdianshuzu;
    bool[] nandu;
    public bool booscunzai;
    /// <summary>
    /// Seconds between ticks: 20, 25 or 30 for difficulty settings 1, 1.5 and 2.
    /// </summary>
    int shuaxinpinlv;

    private Transform boosshengcheng;
    private float boosshengchengjishi;
    public int i = 1;
    private void Awake()
    {
        shili = this;
    }
    void Start()
    {
        boosshengcheng = transform.Find("shengchengboos");
        // The int overload gives a whole number of seconds from 50 to 99.
        boosshengchengjishi = Random.Range(50, 100);
        nandu = new bool[51];
        shengchengdianshuzu = new GameObject[51];
        shengchengdianduiwei();
        // The first tick runs at once, raising i to 2 so that only point 1 starts.
        zengjiaguaishou();
        shuaxinpinlvfuzhi();
        InvokeRepeating("zengjiaguaishou", shuaxinpinlv, shuaxinpinlv);

    }
    // Update is called once per frame
    void Update()
    {
        boosshengchengjishi -= Time.deltaTime;

        if (boosshengchengjishi < 0 && booscunzai == false)
        {
            // Random.Range(1, 3) passes 1 or 2.
            boosshengcheng.GetComponent<boos>().shengchengboos(Random.Range(1, 3));
            booscunzai = true;
            quanbutingzhi();
        }
    }

    public void boossiwang()
    {
        boosshengchengjishi = Random.Range(50, 100);
        // Only the first call after a boss spawn reopens points; later calls only reset the
        // countdown.
        if (booscunzai)
        {
            quanbukaishi(i);
        }
        booscunzai = false;
    }
    void shuaxinpinlvfuzhi()//刷怪频率
    {
        if (tongji.shili.nandu == 1f)
        {
            shuaxinpinlv = 20;
        }
        if (tongji.shili.nandu == 1.5f)
        {
            shuaxinpinlv = 25;
        }
        if (tongji.shili.nandu == 2f)
        {
            shuaxinpinlv = 30;
        }

    }

    void shengchengdianduiwei()
    {
        for (int i = 1; i < 11; i++)
        {
            shengchengdianshuzu[i] = transform.Find(i + "").gameObject;
        }
    }
    void zengjiaguaishou()
    {
        // i counts up even during a boss, so more points open when spawning resumes; it stops at
        // 51, which enables all 50 points.
        if (i < shengchengdianshuzu.Length)
        {
            i++;
        }
        quanbutingzhi();
        if (booscunzai == false)
        {
            quanbukaishi(i);
        }
    }
    void quanbutingzhi()
    {
        // Covers all 50 slots; slots not yet created are skipped, but their flags are still
        // cleared.
        for (int i = 1; i < 51; i++)
        {
            if (shengchengdianshuzu[i] != null)
            {
                shengchengdianshuzu[i].GetComponent<shengchengdian>().jieshushengcheng();
            }
            nandu[i] = false;
        }
    }
    void quanbukaishi(int i)
    {
        for (int j = 1; j < i; j++)
        {
            if (shengchengdianshuzu[j] != null)
            {
                shengchengdianshuzu[j].GetComponent<shengchengdian>().kaishishengcheng();
            }
            else
            {
                // Points past 10 are cloned from the one ten slots earlier, e.g. 11 from 1; the
                // array holds 51 entries, so i is kept at 51 or below.
                shengchengdianshuzu[j] = Instantiate(shengchengdianshuzu[j - 10], transform);
                shengchengdianshuzu[j].GetComponent<shengchengdian>().kaishishengcheng();
            }
            nandu[j] = true;
        }
    }
}
