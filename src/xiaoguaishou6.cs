using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Minion drifting down at 50 units per second while zigzagging, one second right then one second
/// left.
/// </summary>
public class xiaoguaishou6 : MonoBehaviour
{
    int i;
    // Start is called before the first frame update
    void Start()
    {
        // Every 2 seconds sets right, and youbian switches to left 1 second later.
        InvokeRepeating("zuoyoubian", 0, 2);
    }

    // Update is called once per frame
    void Update()
    {
        // i is 0 until the first call, which runs at time 0, so no frame idles.
        if (i == 1)
        {
            transform.position += new Vector3(50 * Time.deltaTime, 50 * -Time.deltaTime, 0);
        }
        else if (i == 2)
        {
            transform.position += new Vector3(50 * -Time.deltaTime, 50 * -Time.deltaTime, 0);
        }


    }
    void zuoyoubian()
    {
        i = 1;
        Invoke("youbian", 1);
    }
    void youbian()
    {
        i = 2;
    }
}
