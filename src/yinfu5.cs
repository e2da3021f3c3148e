/*
 * A colored note that only spins in place, and lives longer at a higher level in slot 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class yinfu5 : MonoBehaviour
{
    private int suijiwangnazhuan;

    public GameObject texiao;
    private float dengji;
    // Start is called before the first frame update
    void Start()
    {
        // Indices 1 to 9 of yinfuyanse can be picked.
        GetComponent<Image>().color = kongzhi.shili.yinfuyanse[Random.Range(1, 10)];

        dengji = tongji.shili.dengji[5];
        // Lifetime is 0.4 s per level plus 0.5 s: level 3 lasts 1.7 s and level 0 lasts 0.5 s.
        Invoke("shanchu", dengji*0.4f+0.5f);
        suijiwangnazhuan = Random.Range(1, 3);
    }

    // Update is called once per frame
    void Update()
    {
        if (suijiwangnazhuan == 1)
        {
            transform.Rotate(new Vector3(0, 0, 300 * Time.deltaTime));
        }
        else
        {
            transform.Rotate(new Vector3(0, 0, 300 * -Time.deltaTime));
        }
    }

    //寿命结束消失
    private void shanchu()
    {
        Destroy(gameObject);
    }
}
