/*
 * A monster that takes damage from triggers tagged "yinfu" and dims its Image color a fixed step
 * per hit. In Start its health gets the global bonus from kongzhi, and it is scheduled to destroy
 * itself after xiaohuishijian seconds. At zero health it records the kill and, if it is low on
 * screen, drops an energy orb.
 */
using UnityEngine.UI;
using UnityEngine;

public class guaishou : MonoBehaviour
{
    public float shengming;
    public int sudu;
    public int xiaohuishijian = 30;
    Vector4 yanse,dangqianyanse;
    bool siwang;
    // Start is called before the first frame update
    void Start()
    {
        shengming += kongzhi.shili.guaishouzijijiashengming;
        dangqianyanse = GetComponent<Image>().color;
        if(shengming < 10)
        {
            // With health 4 the step is (0, 0.3, 0.6, 0): green (1 - 0.4) / 2 and blue 1 - 0.4.
            // Alpha is never reduced.
            yanse = new Vector4(0, (1 - 0.1f * shengming) / 2, 1 - 0.1f * shengming, 0);
        }
        else
        {
            // With health 20 the step is (0, 0.05, 0.05, 0).
            yanse = new Vector4(0, 1f / shengming, 1f / shengming,0);
        }
        Invoke("shanchu",xiaohuishijian);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void jianshengming(int i)
    {
        shengming -= i;
        // The flag keeps a second hit in the same frame from counting the kill and dropping an orb again.
        if (shengming <= 0 && !siwang)
        {
            siwang = true;
            Destroy(gameObject);
            kongzhi.shili.xiaomieguaishoujilu(1);
            // Only monsters whose local y is below -400 drop an orb.
            if(GetComponent<Image>().rectTransform.localPosition.y<-400)
            {
                kongzhi.shili.shengchengnengliangqiu(transform);
            }
        }
        // Destroy takes effect at the end of the frame, so the color is still updated on the
        // killing hit.
        dangqianyanse -= yanse;
        GetComponent<Image>().color = dangqianyanse;
    }
    void shanchu()
    {
        Destroy(gameObject);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("yinfu") == 0)
        {
            // A note without a weili component deals 1 damage, and otherwise it deals its
            // yinfuweili value.
            if(other.gameObject.GetComponent<weili>()==null)
            {
                jianshengming(1);
            }
            else
            {
                jianshengming(other.gameObject.GetComponent<weili>().yinfuweili);
            }
            yy.shili.bf6();
        }
    }
}
