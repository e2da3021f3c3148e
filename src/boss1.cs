/*
 * Drives a boss enemy shown in UI space: it wanders to random local positions, releases waves of
 * eight minions from its own child points, and plays a growing effect before destroying itself.
 * Start reads the difficulty once. That sets the wave interval and adds health to the guaishou
 * component on this object. Start then starts two repeating timers: one for waves, and one that
 * picks a new target every 3 seconds. Update steps toward that target and watches the health
 * value. On death it reports to shengchengdianzuobiaogongyong.shili so regular spawning can
 * resume.
 */
using UnityEngine;
using UnityEngine.UI;


public class boss1 : MonoBehaviour
{
    public GameObject xiaojingang;
    public GameObject panpanlong;
    public GameObject dashuiniu;
    /// <summary>
    /// Filled at indexes 1 to 8 from children of the same names; slot 0 is never written, which is
    /// why Start sizes it at 9.
    /// </summary>
    Transform[] boosxiaoguaishengchengdian;

    public Transform xiaoguaishoufuwuti;

    private float x;
    private float y;

    /// <summary>
    /// Target local position, repicked every 3 seconds; like x and y it stays 0 until the first
    /// pick, so Update moves nothing during the first second.
    /// </summary>
    private float mubiaox;
    private float mubiaoy;

    public GameObject siwangtexiao;
    /// <summary>
    /// Set on the first frame that sees low health, so the effect, its growth steps and the Destroy
    /// are scheduled only once.
    /// </summary>
    bool siwang;
    float nandu;
    // Start is called before the first frame update
    void Start()
    {
        boosxiaoguaishengchengdian = new Transform[9];
        duiwei();
        nandushezhi();
        // The first wave comes after 1 second and later ones every nandu seconds; the rate is read
        // once, here.
        InvokeRepeating("shengchengxiaoguaishou", 1, nandu);

        InvokeRepeating("suijizuobiao", 1, 3);
    }
    /// <summary>
    /// Each setting shortens the interval by a multiple of shuaguaijianshi, floored at 2 seconds,
    /// and adds health in proportion. With shuaguaijianshi = 4: setting 2 gives 10 - 2 = 8 s and +4
    /// health, 1.5 gives 6 s and +8, 1 gives 10 - 8 = 2 s and +20. If the setting is none of the
    /// three, nandu stays 0 and no health is added.
    /// </summary>
    void nandushezhi()//不同难度
    {
        if (tongji.shili.nandu == 2)
        {
            nandu = 10 - boos.shili.shuaguaijianshi * 0.5f;
            if (nandu < 2)
            {
                nandu = 2;
            }
            GetComponent<guaishou>().shengming += boos.shili.shuaguaijianshi;
        }
        if (tongji.shili.nandu == 1.5f)
        {
            nandu = 10 - boos.shili.shuaguaijianshi;
            if (nandu < 2)
            {
                nandu = 2;
            }
            GetComponent<guaishou>().shengming += boos.shili.shuaguaijianshi * 2;
        }
        if (tongji.shili.nandu == 1)
        {
            nandu = 10 - boos.shili.shuaguaijianshi * 2;
            if (nandu < 2)
            {
                nandu = 2;
            }
            GetComponent<guaishou>().shengming += boos.shili.shuaguaijianshi * 5;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Each axis moves 300 units per second toward its target. The position is written before
        // the step, so the transform trails x and y by one step. No branch snaps to the target, so
        // an axis that reaches it keeps stepping across it by up to one frame's step until the
        // next pick.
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
        // Any health under 500 counts as death. Health is then set to 400, still under 500, so
        // this block runs every frame until the object is gone. boossiwang is called on each of
        // those frames, while siwang keeps the rest to one run.
        if (GetComponent<guaishou>().shengming < 5 + 495)//这里是需要誊大的死亡图片
        {
            GetComponent<guaishou>().shengming = 500 - 100;
            shengchengdianzuobiaogongyong.shili.boossiwang();
            if (!siwang)
            {
                siwangtexiao.SetActive(true);
                // Six growth steps 0.1 s apart add 0.3 to each scale axis, 1.8 in all, finishing
                // just before the Destroy at 0.7 s.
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
    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so x lands in -300..299 and y in
    /// -500..299. x and y are resynced to the real position so movement starts from where the boss
    /// actually is.
    /// </summary>
    void suijizuobiao()
    {
        mubiaox = Random.Range(-1 * 300, 1 * 300);
        x = transform.localPosition.x;
        y = transform.localPosition.y;
        mubiaoy = Random.Range(-1 * 500, 1 * 300);
    }
    void shengchengxiaoguaishou()
    {
        // The int Random.Range excludes 4, so i is 1, 2 or 3, choosing panpanlong, xiaojingang or
        // dashuiniu for all eight minions of the wave.
        int i = Random.Range(1, 4);
        duiwei();
        if(i == 1)
        {
            GameObject a1 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a1.transform.position = boosxiaoguaishengchengdian[1].transform.position;
            GameObject a2 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a2.transform.position = boosxiaoguaishengchengdian[2].transform.position;
            GameObject a3 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a3.transform.position = boosxiaoguaishengchengdian[3].transform.position;
            GameObject a4 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a4.transform.position = boosxiaoguaishengchengdian[4].transform.position;
            GameObject a5 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a5.transform.position = boosxiaoguaishengchengdian[5].transform.position;
            GameObject a6 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a6.transform.position = boosxiaoguaishengchengdian[6].transform.position;
            GameObject a7 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a7.transform.position = boosxiaoguaishengchengdian[7].transform.position;
            GameObject a8 = Instantiate(panpanlong, xiaoguaishoufuwuti);
            a8.transform.position = boosxiaoguaishengchengdian[8].transform.position;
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
            GameObject a5 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a5.transform.position = boosxiaoguaishengchengdian[5].transform.position;
            GameObject a6 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a6.transform.position = boosxiaoguaishengchengdian[6].transform.position;
            GameObject a7 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a7.transform.position = boosxiaoguaishengchengdian[7].transform.position;
            GameObject a8 = Instantiate(xiaojingang, xiaoguaishoufuwuti);
            a8.transform.position = boosxiaoguaishengchengdian[8].transform.position;
        }
        else if(i == 3)
        {
            GameObject a1 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a1.transform.position = boosxiaoguaishengchengdian[1].transform.position;
            GameObject a2 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a2.transform.position = boosxiaoguaishengchengdian[2].transform.position;
            GameObject a3 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a3.transform.position = boosxiaoguaishengchengdian[3].transform.position;
            GameObject a4 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a4.transform.position = boosxiaoguaishengchengdian[4].transform.position;
            GameObject a5 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a5.transform.position = boosxiaoguaishengchengdian[5].transform.position;
            GameObject a6 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a6.transform.position = boosxiaoguaishengchengdian[6].transform.position;
            GameObject a7 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a7.transform.position = boosxiaoguaishengchengdian[7].transform.position;
            GameObject a8 = Instantiate(dashuiniu, xiaoguaishoufuwuti);
            a8.transform.position = boosxiaoguaishengchengdian[8].transform.position;
        }
    }
    /// <summary>
    /// Find looks only at direct children by exact name and returns null when none matches, so
    /// children 1 to 8 must exist before a wave reads their positions.
    /// </summary>
    void duiwei()
    {
        boosxiaoguaishengchengdian[1] = transform.Find("1");
        boosxiaoguaishengchengdian[2] = transform.Find("2");
        boosxiaoguaishengchengdian[3] = transform.Find("3");
        boosxiaoguaishengchengdian[4] = transform.Find("4");
        boosxiaoguaishengchengdian[5] = transform.Find("5");
        boosxiaoguaishengchengdian[6] = transform.Find("6");
        boosxiaoguaishengchengdian[7] = transform.Find("7");
        boosxiaoguaishengchengdian[8] = transform.Find("8");
    }
}
