/*
 * Does nothing but destroy its object three seconds after starting.
 */
using UnityEngine;

public class bisha5 : MonoBehaviour
{
    void Start()
    {//寿命3
        Destroy(gameObject,3f);
    }


    void Update()
    {
        
    }
}
