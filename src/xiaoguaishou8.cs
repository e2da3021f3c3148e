/*
 * Moves this image straight down at 300 units per second, starting from y 1 and keeping the x it
 * had at Start. The position is written to the RectTransform fetched in Start and then copied to
 * the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class xiaoguaishou8 : MonoBehaviour
{
    RectTransform zuobiao;
    Image benti;
    float z;
    float i = 1;
    void Start()
    {        
        benti = GetComponent<Image>();
        zuobiao = shubiaoshengchengyinfu.shili.huabu.transform as RectTransform;
        zuobiao.localPosition = new Vector2(this.transform.localPosition.x, 0);

        z = zuobiao.localPosition.x;
    }
    
    void Update()
    {
        zuobiao.localPosition = new Vector3(z, i, 0);
        i -= 300 * Time.deltaTime;
        benti.rectTransform.localPosition = zuobiao.localPosition;
    }
}
