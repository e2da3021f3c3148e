/*
 * A spinning note fired straight up at 200 units per second and removed after 1.5 seconds. Its
 * weili strength and burst chance come from weapon level 1 in tongji; on hitting a "guaishou"
 * collider it spawns texiao and sometimes baozha, then destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class yinfu : MonoBehaviour {
    int suijiwangnazhuan;
    public GameObject texiao;
    public GameObject baozha;
    public GameObject yinfubaozha;

    int dengji;
	// Use this for initialization
	void Start () {
        GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];
        Invoke("shanchu", 1.5f);
        // Range(1, 3) gives 1 or 2, picking the spin direction at 300 degrees per second.
        suijiwangnazhuan = Random.Range(1, 3);
        dengji = tongji.shili.dengji[1];
        //用于判断是否是最高级
        if(dengji == 6)
        {
            GetComponent<weili>().yinfuweili = 2;
        }

        GetComponent<weili>().yinfuweili += kongzhi.shili.guaishouzijijiashengming;
    }
	
	// Update is called once per frame
	void Update () {
        if (suijiwangnazhuan == 1)
        {
            transform.Rotate(new Vector3(0f, 0f, 300 * Time.deltaTime));
        }
        else
        {
            transform.Rotate(new Vector3(0f, 0f, 300 * -Time.deltaTime));
        }
        transform.position += new Vector3(0f, 200 * Time.deltaTime, 0f);
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {
            GameObject y = Instantiate(texiao);
            y.transform.position = this.transform.position;

            int i = Random.Range(1, 10);//随机数用来判定爆炸几率
            // i runs 1 to 9, so the burst chance is (level - 1) in 9: none at level 1, 2 in 9 at
            // level 3, 5 in 9 at level 6.
            if (i < dengji)
            {
                GameObject z = Instantiate(baozha, kongzhi.shili.nengliangqiuweizhi.transform);
                z.transform.position = this.transform.position;
            }

            Destroy(this.gameObject);
        }
    }

    void shanchu()
    {
        Destroy(this.gameObject);
    }
}
