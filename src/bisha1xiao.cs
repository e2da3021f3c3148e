/*
 * A spinning note that flies straight up, damages the first monster it touches by 1 and
 * disappears, or disappears after 1.5 s.
 */
using UnityEngine;

public class bisha1xiao : MonoBehaviour
{
    private int suijiwangnazhuan;
    public GameObject texiao;

    void Start()
    {   //寿命1.5s
        Invoke("shanchu",1.5f);
        // Range with int arguments excludes the top value, so this is 1 or 2 and picks the spin
        // direction.
        suijiwangnazhuan = Random.Range(1, 3);
    }


    void Update()
    {
        if (suijiwangnazhuan==1)
        {
            transform.Rotate(new Vector3(0,0,300*Time.deltaTime));
        }
        else
        {
            transform.Rotate(new Vector3(0, 0, 300 * -Time.deltaTime));
        }

        transform.position += new Vector3(0,300*Time.deltaTime,0);
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {
            //怪兽受伤
            other.GetComponent<guaishou>().jianshengming(1);

            // The effect is not parented, so it stays after this note is destroyed.
            GameObject g = Instantiate(texiao);
            g.transform.position = transform.position;

            Destroy(gameObject);
        }
    }
    //寿命也会消失
    private void shanchu()
    {
        Destroy(gameObject);
    }
}
