/*
 * Gives an enemy a second phase. The first time its health falls under 4, it gets 60 health, a 0.4
 * image fill and a fixed position that Update forces back every frame. Only in that phase does
 * touching a bisha5 object destroy it.
 */
using UnityEngine;
using UnityEngine.UI;

public class xiaoguaishou10 : MonoBehaviour
{
    bool weizhiguding;

    Vector3 weizhi;
    Image benti;
    // Start is called before the first frame update
    void Start()
    {
        benti = GetComponent<Image>();
        weizhiguding = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (weizhiguding)
        {
            if (GetComponent<guaishou>().shengming < 4)
            {
                GetComponent<guaishou>().shengming = 60;

                GetComponent<Image>().fillAmount = 0.4f;
                weizhi = benti.rectTransform.localPosition;

                weizhiguding = false;
            }
        }
        else if (weizhiguding == false)
        {
            benti.rectTransform.localPosition = weizhi;
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.transform.tag == "bisha5" && weizhiguding == false)
        {
            Destroy(gameObject);
            
        }
    }
}
