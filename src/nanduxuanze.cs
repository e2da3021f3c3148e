/*
 * Each difficulty button starts loading the "guankaguodu" scene and sets the level name "1" and a
 * nandu value in tongji: 2 for jiandan, 1.5 for yiban, 1 for kunnan.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nanduxuanze : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}

    public void jiandan()
    {
        SceneManager.LoadSceneAsync("guankaguodu");
        tongji.shili.guankaminghuancun = "1";
        tongji.shili.nandu = 2f;
        yy.shili.bf16();
    }
    public void yiban()
    {
        SceneManager.LoadSceneAsync("guankaguodu");
        tongji.shili.guankaminghuancun = "1";
        tongji.shili.nandu = 1.5f;
        yy.shili.bf16();
    }
    public void kunnan()
    {
        SceneManager.LoadSceneAsync("guankaguodu");
        tongji.shili.guankaminghuancun = "1";
        tongji.shili.nandu = 1f;
        yy.shili.bf16();
    }
}
