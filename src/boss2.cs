/*
 * Drives a second boss that wanders like boss1 but sends smaller waves. A wave is either four
 * minions from child points 1 to 4, or a timed series of five-minion groups placed at points held
 * by boos.shili. Start fixes the wave interval from the difficulty and starts the wave and target
 * timers. Update moves toward the target. Once health drops under 500, it reports to
 * shengchengdianzuobiaogongyong.shili and plays the same growing effect before destroying itself.
 * Unlike boss1 it adds no health.
 */
using UnityEngine;
using UnityEngine.UI;


public class boss2 : MonoBehaviour
{

    public GameObject xiaojingang;
    public GameObject panpanlong;
    /// <summary>
    /// Only slots 1 to 4 are filled; the array keeps a size of 9 with slot 0 unused.
    /// </summary>
    Transform[] boosxiaoguaishengchengdian;
    public Transform xiaoguaishoufuwuti;

    private float x;
    private float y;

    private float mubiaox;
    private float mubiaoy;

    public GameObject siwangtexiao;
    bool siwang;
    float nandu;
    void Start()
    {
        boosxiaoguaishengchengdian = new Transform[9];
        duiwei();
        nandushezhi();
        // As in boss1 the interval has a floor of 2 seconds; it is read once here.
        InvokeRepeating("shengchengxiaoguaishou", 1, nandu);

        InvokeRepeating("suijizuobiao", 1, 3);
    }
    /// <summary>
    /// Milder multipliers than boss1: shuaguaijianshi = 10 gives 7 s on setting 2 and 5 s on 1.5.
    /// The floor is checked after all branches, so it also lifts nandu from 0 to 2 when no setting
    /// matches.
    /// </summary>
    void nandushezhi()//不同难度
    {
        if (tongji.shili.nandu == 2)
        {
            nandu = 10 - boos.shili.shuaguaijianshi * 0.3f;
        }
        if (tongji.shili.nandu == 1.5f)
        {
            nandu = 10 - boos.shili.shuaguaijianshi * 0.5f;
        }
        if (tongji.shili.nandu == 1)
        {
            // With setting 1 the raw interval reaches zero once shuaguaijianshi is 10.
            nandu = 10 - boos.shili.shuaguaijianshi;
        }
        if (nandu < 2)
        {
            nandu = 2;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Same stepping as boss1: 300 units per second per axis, with the position written before
        // each step.
        if (x < mubiaox)
        {
            transform.localPosition = new Vector3(x, y, 0);

            x += 300 * Time.deltaTime;
        }
        if (x > mubiaox)
        {
            transform.localPosition = new Vector3(x, y, 0);

            x -= 300 * Time.deltaTime;
        }
        if (y < mubiaoy)
        {
            transform.localPosition = new Vector3(x, y, 0);

            y += 300 * Time.deltaTime;
        }
        if (x > mubiaox)
        {
            transform.localPosition = new Vector3(x, y, 0);

            x -= 300 * Time.deltaTime;
        }
        if (y > mubiaoy)
        {
            transform.localPosition = new Vector3(x, y, 0);

            y -= 300 * Time.deltaTime;
        }
        // Health is set to 400, below the 500 trigger, so this block repeats each frame until
        // destruction; siwang keeps the effect and Destroy to one scheduling.
        if (GetComponent<guaishou>().shengming < 5 + 495)
        {
            GetComponent<guaishou>().shengming = 500 - 100;
            shengchengdianzuobiaogongyong.shili.boossiwang();
            if (!siwang)
            {
                siwangtexiao.SetActive(true);
                Invoke("texiaokuoda", 0.1f);
                Invoke("texiaokuoda", 0.2f);
                Invoke("texiaokuoda", 0.3f);
                Invoke("texiaokuoda", 0.4f);
                Invoke("texiaokuoda", 0.5f);
                Invoke("texiaokuoda", 0.6f);
                yy.shili.bf12();
                siwang = true;
                Destroy(gameObject, 0.7f);
            }
        }
    }
    void texiaokuoda()
    {
        siwangtexiao.transform.localScale += new Vector3(0.3f, 0.3f, 0.3f);
    }
    void suijizuobiao()
    {
        mubiaox = Random.Range(-1 * 300, 1 * 300);
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        mubiaoy = Random.Range(-1 * 500, 1 * 300);
    }
    void shengchengxiaoguaishou()
    {
        // i is 1, 2 or 3, since the int Random.Range excludes 4.
        int i = Random.Range(1, 4);
        duiwei();
        if (i == 1)
        {
            GameObject a1 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a1.transform.position = boosxiaoguaishengchengdian[1].transform.position;
            GameObject a2 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a2.transform.position = boosxiaoguaishengchengdian[2].transform.position;
            GameObject a3 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a3.transform.position = boosxiaoguaishengchengdian[3].transform.position;
            GameObject a4 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a4.transform.position = boosxiaoguaishengchengdian[4].transform.position;
        }
        else if (i == 2)
        {
            GameObject a1 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a1.transform.position = boosxiaoguaishengchengdian[1].transform.position;
            GameObject a2 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a2.transform.position = boosxiaoguaishengchengdian[2].transform.position;
            GameObject a3 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a3.transform.position = boosxiaoguaishengchengdian[3].transform.position;
            GameObject a4 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a4.transform.position = boosxiaoguaishengchengdian[4].transform.position;
        }
        else if (i == 3)
        {
            // Calls at 0, 0.5, 1, 1.5 and 2 seconds, so this option places 25 panpanlong in total,
            // against 4 for the other two.
            shuimudajun();
            Invoke("shuimudajun",0.5f);
            Invoke("shuimudajun", 1f);
            Invoke("shuimudajun", 1.5f);
            Invoke("shuimudajun", 2f);
        }
    }
    /// <summary>
    /// Parent and all five positions come from boos.shili rather than from this boss's children, so
    /// where these minions appear does not follow the boss.
    /// </summary>
    void shuimudajun()
    {
        GameObject a1 = Instantiate(panpanlong, boos.shili.xiaoguaishoufuwutixuni);
        a1.transform.position = boos.shili.shuimudajun1.position;

        GameObject a2 = Instantiate(panpanlong, boos.shili.xiaoguaishoufuwutixuni);
        a2.transform.position = boos.shili.shuimudajun2.position;

        GameObject a3 = Instantiate(panpanlong, boos.shili.xiaoguaishoufuwutixuni);
        a3.transform.position = boos.shili.shuimudajun3.position;

        GameObject a4 = Instantiate(panpanlong, boos.shili.xiaoguaishoufuwutixuni);
        a4.transform.position = boos.shili.shuimudajun4.position;

        GameObject a5 = Instantiate(panpanlong, boos.shili.xiaoguaishoufuwutixuni);
        a5.transform.position = boos.shili.shuimudajun5.position;
    }
    /// <summary>
    /// Only children 1 to 4 are looked up, matching the four minions of a normal wave.
    /// </summary>
    void duiwei()
    {
        boosxiaoguaishengchengdian[1] = transform.Find("1");
        boosxiaoguaishengchengdian[2] = transform.Find("2");
        boosxiaoguaishengchengdian[3] = transform.Find("3");
        boosxiaoguaishengchengdian[4] = transform.Find("4");
    }
}
