/*
 * A second note type that climbs diagonally at 100 units per second on each axis, bouncing
 * sideways off "biankuang" colliders, and is destroyed after 3 seconds or on hitting a "guaishou"
 * collider, leaving texiao. Its weili strength and the value passed to bisha.shili.lanyinfutexiao
 * come from weapon level 2 in tongji.
 */
using UnityEngine;
using UnityEngine.UI;

public class yinfu2 : MonoBehaviour {
    int suijiwangnazhuan;
    public GameObject texiao;
    int i = 1;
    float dengji;
    // Use this for initialization
    void Start ()
    {
        GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];
        Invoke("shanchu", 3f);
        suijiwangnazhuan = Random.Range(1, 3);
        dengji = tongji.shili.dengji[2];
        // Level 6 sets 3, levels 4 and 5 set 2, and lower levels keep the prefab's value.
        if(dengji == 6)
        {
            GetComponent<weili>().yinfuweili = 3;
        }
        else if(dengji > 3)
        {
            GetComponent<weili>().yinfuweili = 2;
        }
        

        // The argument is level times 0.05, e.g. 0.2 at level 4.
        bisha.shili.lanyinfutexiao(dengji*0.05f);
    }
	
	// Update is called once per frame
	void Update () {
        if(suijiwangnazhuan ==1)
        {
            transform.Rotate(new Vector3(0f, 0f, 300 * Time.deltaTime));
        }
        else
        {
            transform.Rotate(new Vector3(0f, 0f, 300 * -Time.deltaTime));
        }

        if (i ==1)
        {
            transform.position += new Vector3(100 * Time.deltaTime, 100 * Time.deltaTime, 0f);
        }
        else if (i == 2)
        {
            transform.position += new Vector3(-100 * Time.deltaTime, 100 * Time.deltaTime, 0f);
        }
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {
            GameObject y = Instantiate(texiao);
            y.transform.position = this.transform.position;
            Destroy(this.gameObject);
        }

        // i 1 moves up-right and i 2 up-left, so each border contact flips the horizontal
        // direction while the climb continues.
        if (other.tag.CompareTo("biankuang") == 0)
        {
            if(i == 1)
            {
                i = 2;
            }
            else
            {
                i = 1;
            }
        }
    }

    void shanchu()
    {
        Destroy(this.gameObject);
    }
}
