/*
 * While the guaishou component's shengming is above 3, this image moves down at 300 units per
 * second. At 3 or below, it moves up, and every 0.7 s it gains 1 shengming and resets to opaque
 * white.
 */
using UnityEngine;
using UnityEngine.UI;


public class xiaoguaishou9 : MonoBehaviour
{
    RectTransform zuobiao;
    Image benti;
    float z;
    float i = 1;
    float jishi;
    void Start()
    {
        benti = GetComponent<Image>();
        zuobiao = shubiaoshengchengyinfu.shili.huabu.transform as RectTransform;
        zuobiao.localPosition = new Vector2(this.transform.localPosition.x, 0);

        z = zuobiao.localPosition.x;

        jishi = 0.7f;
    }
    
    void Update()
    {
        if (GetComponent<guaishou>().shengming > 3)
        {
            zuobiao.localPosition = new Vector3(z, i, 0);
            i -= 300 * Time.deltaTime;
            benti.rectTransform.localPosition = zuobiao.localPosition;
        }
        if (GetComponent<guaishou>().shengming <= 3)
        {
            zuobiao.localPosition = new Vector3(z, i, 0);
            i += 300 * Time.deltaTime;
            benti.rectTransform.localPosition = zuobiao.localPosition;
            jishi -= Time.deltaTime;
            // For example, at shengming 2 the image rises and reaches 3 after 0.7 s, then 4 after
            // 1.4 s, and the descent resumes.
            if(jishi < 0)
            {
                GetComponent<guaishou>().shengming += 1;
                GetComponent<Image>().color = new Vector4(1, 1, 1, 1);
                jishi = 0.7f;
            }
        }
    }
}
