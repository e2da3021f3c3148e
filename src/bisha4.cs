/*
 * A spinning projectile that zigzags upward, bouncing between the side borders, hitting monsters
 * for 6 and expiring after 3 s.
 */
using UnityEngine;

public class bisha4 : MonoBehaviour
{
    public GameObject texiao;

    /// <summary>
    /// Direction flag: 1 moves up-right and 2 moves up-left, at 200 units per second on each axis.
    /// </summary>
    private int i = 1;
    void Start()
    {
        Destroy(gameObject, 3f);

    }


    void Update()
    {
        transform.Rotate(new Vector3(0,0,500*Time.deltaTime));
        if (i==1)
        {
            transform.position += new Vector3(200 * Time.deltaTime, 200 * Time.deltaTime, 0);
        }
        else if (i==2)
        {
            transform.position += new Vector3(-200 * Time.deltaTime, 200 * Time.deltaTime, 0);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {

            //另一个图层信息，取得减少生命值的函数
            other.GetComponent<guaishou>().jianshengming(1);
            // Six calls of 1 make each contact cost the monster 6. The projectile is not
            // destroyed, so it can hit several monsters.
            other.GetComponent<guaishou>().jianshengming(1);
            other.GetComponent<guaishou>().jianshengming(1);
            other.GetComponent<guaishou>().jianshengming(1);
            other.GetComponent<guaishou>().jianshengming(1);
            other.GetComponent<guaishou>().jianshengming(1);


            GameObject g = Instantiate(texiao);
            g.transform.position = other.transform.position;

        }
        //碰到侧边变向
        if (other.tag.CompareTo("biankuang") == 0)
        {
            // Hitting a border flips only the horizontal direction; the upward speed is unchanged.
            if (i == 1)
            {
                i = 2;
            }
            else
            {
                i = 1;
            }
        }
    }
}
