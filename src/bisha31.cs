/*
 * Grows in six steps and is destroyed at 1.1 s.
 */
using UnityEngine;

public class bisha31 : MonoBehaviour  //便大和重生一起
{
    private Vector3 biandav3 = new Vector3(0.5f, 0.5f, 0);
    public GameObject ziwuti1;
    public GameObject ziwuti2;
    public GameObject ziwuti3;
    public GameObject ziwuti4;
    public GameObject ziwuti5;

    private Vector3 chengxingv3 = new Vector3(5,7,1);
    void Start()
    {
        //变大生命周期1.1s
        Invoke("bianda", 0.1f);
        // Each step adds 0.5 to the x and y scale, so six steps add 3 in total; a (1,1,1) scale
        // ends at (4,4,1).
        Invoke("bianda", 0.2f);
        Invoke("bianda", 0.3f);
        Invoke("bianda", 0.4f);
        Invoke("bianda", 0.5f);
        Invoke("bianda", 0.6f);

        Destroy(gameObject, 1.1f);
    }


    void Update()
    {


       

    }

    private void bianda()
    {
        transform.localScale += biandav3;

        // Turning ziwuti1 off and on again re-runs its enable callbacks on every growth step.
        ziwuti1.SetActive(false);
        ziwuti1.SetActive(true);

    }
    private void chengxing()
    {
        transform.localScale = chengxingv3;
    }
}
