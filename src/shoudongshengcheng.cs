/*
 * A short-lived weapon image: it takes a random color and tilt, shrinks in four steps, and is
 * destroyed after 0.3 seconds or on touching a "guaishou" collider, where it leaves texiao behind.
 */
using UnityEngine;
using UnityEngine.UI;

public class shoudongshengcheng : MonoBehaviour {//生成武器并设置生命周期
    public GameObject texiao;
    Vector3 jianxiao = new Vector3(0.2f, 0.2f, 0.2f);
	// Use this for initialization
	void Start () {
        GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];//随机颜色
        transform.Rotate(new Vector3(0f, 0f, Random.Range(1, 90)));//随机角度
        Invoke("jianxiaofangfa", 0.07f);                           //修改武器大小
        Invoke("jianxiaofangfa", 0.13f);
        Invoke("jianxiaofangfa", 0.2f);
        Invoke("jianxiaofangfa", 0.27f);
        Destroy(this.gameObject, 0.3f);
    }
    void jianxiaofangfa()
    {
        // Each call takes 0.2 off every axis, so a scale of 1 ends at 0.2 after the fourth call at
        // 0.27 s.
        transform.localScale = transform.localScale - jianxiao;
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag.CompareTo("guaishou") == 0)
        {
            GameObject y = Instantiate(texiao);
            y.transform.position = this.transform.position;
            Destroy(this.gameObject);
        }
    }
}
