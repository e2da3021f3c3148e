/*
 * Performs the same sidestep as xiaoguaishou2 on a yinfu trigger, but at 1000 units per second, so
 * a 200-unit dodge takes about 0.2 seconds instead of 1. The Image is a public field, so it must
 * be assigned before Start reads its position. A trigger tagged bisha5 destroys the object
 * whatever its state.
 */
using UnityEngine;
using UnityEngine.UI;

public class xiaoguaishou5 : MonoBehaviour
{
    public Image fuwuti;
    int duobi;
    float x;
    float x2;
    float x3;
    float y;
    /// <summary>
    /// False during a dodge and true again when it ends; a trigger only starts a dodge while it is
    /// true.
    /// </summary>
    bool panduan = true;
    // Start is called before the first frame update
    void Start()
    {
        x = fuwuti.rectTransform.localPosition.x;
        x2 = fuwuti.rectTransform.localPosition.x + 200;
        x3 = fuwuti.rectTransform.localPosition.x - 200;
    }

    // Update is called once per frame
    void Update()
    {

        if (duobi == 1)
        {
            y = fuwuti.rectTransform.localPosition.y;
            fuwuti.rectTransform.localPosition = new Vector3(x, y, 0);
            // The position is written before the step and the move ends once x passes the limit.
            // The last written x therefore stops up to one frame's step short of 200 units, about
            // 17 units at 60 frames per second.
            x -= 1000 * Time.deltaTime;
            panduan = false;
            if (x < x3)
            {
                duobi = 0;
                x = fuwuti.rectTransform.localPosition.x;
                x2 = fuwuti.rectTransform.localPosition.x + 200;
                x3 = fuwuti.rectTransform.localPosition.x - 200;
                panduan = true;
            }
        }
        if (duobi == 2)
        {
            y = fuwuti.rectTransform.localPosition.y;
            fuwuti.rectTransform.localPosition = new Vector3(x, y, 0);
            x += 1000 * Time.deltaTime;
            panduan = false;
            if (x > x2)
            {
                duobi = 0;
                x = fuwuti.rectTransform.localPosition.x;
                x2 = fuwuti.rectTransform.localPosition.x + 200;
                x3 = fuwuti.rectTransform.localPosition.x - 200;
                panduan = true;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("yinfu") == 0)
        {
            // Same direction rules as xiaoguaishou2: inward near either side, random in the middle
            // band.
            if (fuwuti.rectTransform.localPosition.x > 300)
            {
                if (panduan == true)
                {
                    duobi = 1;
                }
            }
            else if (fuwuti.rectTransform.localPosition.x <= 300 && fuwuti.rectTransform.localPosition.x >= -300)
            {
                if (panduan == true)
                {
                    duobi = Random.Range(1, 3);
                }
            }
            else if (fuwuti.rectTransform.localPosition.x < -300)
            {
                if (panduan == true)
                {
                    duobi = 2;
                }
            }
        }
        if (other.tag.CompareTo("bisha5") == 0)
        {
            Destroy(gameObject);
        }
    }
}
