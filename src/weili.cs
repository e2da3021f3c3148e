/*
 * Component with one public integer field; its Start and Update do nothing.
 */
using UnityEngine;

public class weili : MonoBehaviour
{
    public int yinfuweili;
    void Start() { }
    void Update() { }
}
