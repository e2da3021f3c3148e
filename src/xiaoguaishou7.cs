/*
 * Moves this image in a zigzag at 300 units per second: right until x passes 380, down for one
 * second, left until x passes -380, down again, then right again, and so on. Each frame, the mode
 * n picks the motion. A collision sets n to 4, which matches no branch, so movement stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class xiaoguaishou7 : MonoBehaviour
{
    RectTransform zuobiao;
    Image benti;
    float i, y;
    public int n = 1;
    float jishi = 1;
    bool panduan = true;

    void Start()
    {
        benti = GetComponent<Image>();
        zuobiao = shubiaoshengchengyinfu.shili.huabu.transform as RectTransform;
        zuobiao.localPosition = new Vector2(0, 0);
    }
    
    void Update()
    {
        // After a turn, the object is still past the edge, so panduan blocks this check for 0.5 s;
        // without it, n would snap back to 3 every frame.
        if (panduan == true)
        {
            if (i > 380)
            {
                n = 3;
                panduan = false;
            }
            if (i < -380)
            {
                n = 3;
                panduan = false;
            }
        }
        
        if (n == 1)
        {
            // Each mode writes the position to the RectTransform fetched in Start and then copies
            // it to this image.
            zuobiao.localPosition = new Vector3(i, y, 0);
            i += 300 * Time.deltaTime;
            benti.rectTransform.localPosition = zuobiao.localPosition;
        }
        if (n == 2)
        {
            zuobiao.localPosition = new Vector3(i, y, 0);
            i -= 300 * Time.deltaTime;
            benti.rectTransform.localPosition = zuobiao.localPosition;
        }
        if (n == 3)
        {
            zuobiao.localPosition = new Vector3(i, y, 0);
            y -= 300 * Time.deltaTime;
            benti.rectTransform.localPosition = zuobiao.localPosition;
            jishi -= Time.deltaTime;
            if (jishi < 0)
            {
                if(i > 380)
                {
                    n = 2;
                    Invoke("yanshiyunxing", 0.5f);
                }
                if(i < -380)
                {
                    n = 1;
                    Invoke("yanshiyunxing", 0.5f);
                }
                jishi = 1;
            }
        }
    }
    void yanshiyunxing()
    {
        panduan = true;
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if(other.transform.tag =="bisha5")
        {
            n = 4;
        }
    }
}
