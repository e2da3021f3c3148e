using UnityEngine;

/// <summary>
/// Single-hit note that removes itself on its first contact with a monster or a wall, spawning the
/// effect where it hit.
/// </summary>
public class yinfupengdaoguaishou : MonoBehaviour
{
    public GameObject texiao;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.CompareTo("guaishou") == 0)
        {
            GameObject g = Instantiate(texiao);
            g.transform.position = this.transform.position;

            Destroy(gameObject);
        }
        // Walls also destroy this note, so it never bounces.
        if (other.tag.CompareTo("biankuang")==0)
        {
            GameObject g = Instantiate(texiao);
            g.transform.position = this.transform.position;

            Destroy(gameObject);
        }
    }
}
