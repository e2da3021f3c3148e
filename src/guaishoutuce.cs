/*
 * Pages a three-page monster book: yeshu holds the current page, 1 to 3, the arrow handlers move
 * it by one, and xianshinaye activates only that page's child under "beijing" while the label
 * shows the number.
 */
using UnityEngine;
using UnityEngine.UI;

public class guaishoutuce : MonoBehaviour {
    public GameObject yeshu1;
    public GameObject yeshu2;
    public GameObject yeshu3;

    public Text yeshutext;
    private int yeshu;
	// Use this for initialization
	void Start () {
        yeshu = 1;
        // These lookups replace whatever was assigned in the Inspector, so the children "1", "2"
        // and "3" must exist.
        yeshu1 = transform.Find("beijing").Find("1").gameObject;
        yeshu2 = transform.Find("beijing").Find("2").gameObject;
        yeshu3 = transform.Find("beijing").Find("3").gameObject;
        xianshinaye(yeshu);
        yeshutext.text = yeshu.ToString();
    }



    public void youfanye()
    {
        // At page 3 the page stays and yy.shili.bf16 is not called, but the page and label are
        // still redrawn.
        if(yeshu < 3)
        {
            yeshu++;
            yy.shili.bf16();
        }
        xianshinaye(yeshu);
        yeshutext.text = yeshu.ToString();
    }
    public void zuofanye()
    {
        if(yeshu > 1)
        {
            yeshu--;
            yy.shili.bf16();
        }
        xianshinaye(yeshu);
        yeshutext.text = yeshu.ToString();
    }

    private void xianshinaye(int i)
    {
        if(i==1)
        {
            yeshu1.SetActive(true);
            yeshu2.SetActive(false);
            yeshu3.SetActive(false);
        }
        if (i == 2)
        {
            yeshu1.SetActive(false);
            yeshu2.SetActive(true);
            yeshu3.SetActive(false);
        }
        if (i == 3)
        {
            yeshu1.SetActive(false);
            yeshu2.SetActive(false);
            yeshu3.SetActive(true);
        }
    }
}
