/*
 * Makes a UI enemy sidestep when a trigger tagged yinfu reaches it. The trigger picks a direction
 * from the current local x. Update then slides the image 200 units that way at 200 units per
 * second and re-centres its limits on the new spot. panduan is false while sliding, so further
 * triggers are ignored until the move ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class xiaoguaishou2 : MonoBehaviour
{
    Image fuwuti;
    int duobi;
    float x;
    /// <summary>
    /// x2 and x3 are the right and left stopping points, 200 units either side of where the last
    /// dodge ended or where Start found the image.
    /// </summary>
    float x2;
    float x3;
    float y;
    bool panduan = true;
    // Start is called before the first frame update
    void Start()
    {
        fuwuti = GetComponent<Image>();

        x = fuwuti.rectTransform.localPosition.x;
        x2 = fuwuti.rectTransform.localPosition.x + 200;
        x3 = fuwuti.rectTransform.localPosition.x - 200;
    }

    // Update is called once per frame
    void Update()
    {

        if (duobi == 1)
        {
            // y is re-read each frame, so vertical movement made elsewhere is kept; only x is
            // driven here.
            y = fuwuti.rectTransform.localPosition.y;
            fuwuti.rectTransform.localPosition = new Vector3(x, y, 0);
            x -= 200f * Time.deltaTime;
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
            x += 200f * Time.deltaTime;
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
            // Near a side it dodges inward: above x 300 it goes left, below -300 it goes right. In
            // between, Random.Range(1, 3) gives 1 or 2.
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
    }
}
