/*
 * Spawns one of two boss prefabs under a shared parent transform and counts each request. The
 * component registers itself in a static field so other scripts can reach it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type) { }
}

public class boos : MonoBehaviour
{
    public static boos shili;

    public GameObject boos1GB, boos2GB;
    public Transform xiaoguaishoufuwutixuni;
    public Transform shuimudajun1;
    public Transform shuimudajun2;
    public Transform shuimudajun3;
    public Transform shuimudajun4;
    public Transform shuimudajun5;
    public float shuaguaijianshi;

    // Start is called before the first frame update
    void Start()
    {
        // The static reference is set only when Start runs, so calls through boos.shili before
        // then see null, or an earlier instance if one existed.
        shili=this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// An i of 1 or 2 picks the prefab; any other value spawns nothing.
    /// </summary>
    public void shengchengboos(int i)
    {
        if (i == 1)
        {
            GameObject b = Instantiate(boos1GB, xiaoguaishoufuwutixuni);
            boss1 b1=b.GetComponent<boss1>();
            // The spawned boss is handed the same parent transform it was created under.
            b1.xiaoguaishoufuwuti = xiaoguaishoufuwutixuni;
        }
        if (i == 2)
        {
            GameObject b = Instantiate(boos2GB,xiaoguaishoufuwutixuni);
            boss2 b2 = b.GetComponent<boss2>();
            b2.xiaoguaishoufuwuti = xiaoguaishoufuwutixuni;
        }
        // The counter goes up on every call, even when i matched no prefab.
        shuaguaijianshi++;
    }
}
