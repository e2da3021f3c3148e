/*
 * Spawns waves of xiaoyinfu notes at five fixed points for three seconds, then removes itself.
 * Start schedules a wave every 0.2 s from time zero and the self-destroy at 3 s. Each wave creates
 * five notes as children of this object.
 */
using UnityEngine;

public class bisha1 : MonoBehaviour
{
    public Transform bisha1shengchengdian1;
    public Transform bisha1shengchengdian2;
    public Transform bisha1shengchengdian3;
    public Transform bisha1shengchengdian4;
    public Transform bisha1shengchengdian5;

    private GameObject shengcheng1;
    private GameObject shengcheng2;
    private GameObject shengcheng3;
    private GameObject shengcheng4;
    private GameObject shengcheng5;

    public GameObject xiaoyinfu;

    void Start()
    {
        InvokeRepeating("shengchengyinfu", 0, 0.2f);
        Invoke("shanchu", 3f);
       
    }
    void Update()
    {
        
    }

    private void shengchengyinfu()
    {
        // The notes are parented here, so destroying this object at 3 s also removes any still
        // alive. The shengcheng fields only keep the latest wave.
        shengcheng1 = Instantiate(xiaoyinfu,this.transform);
        shengcheng1.transform.position = bisha1shengchengdian1.position;
        shengcheng2 = Instantiate(xiaoyinfu, this.transform);
        shengcheng2.transform.position = bisha1shengchengdian2.position;
        shengcheng3 = Instantiate(xiaoyinfu, this.transform);
        shengcheng3.transform.position = bisha1shengchengdian3.position;
        shengcheng4 = Instantiate(xiaoyinfu, this.transform);
        shengcheng4.transform.position = bisha1shengchengdian4.position;
        shengcheng5 = Instantiate(xiaoyinfu, this.transform);
        shengcheng5.transform.position = bisha1shengchengdian5.position;
    }



    //寿命结束消失
    private void shanchu()
    {
        Destroy(gameObject);
    }
}
