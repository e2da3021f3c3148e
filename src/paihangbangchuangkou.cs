/*
 * Shows the saved best scores for the three difficulties, read from PlayerPrefs, and hides itself
 * on close.
 */
using UnityEngine;
using UnityEngine.UI;

public class paihangbangchuangkou : MonoBehaviour {
    public Text jiandan, yiban, kunnan;
    // Use this for initialization
    void Start () {
        // Start runs once, so scores saved after the first opening appear only after the scene
        // reloads; a missing key shows 0.
        jiandan.GetComponent<Text>().text = "简单：" + PlayerPrefs.GetInt("zuigaofenjiandan").ToString();
        yiban.GetComponent<Text>().text = "一般：" + PlayerPrefs.GetInt("zuigaofenyiban").ToString();
        kunnan.GetComponent<Text>().text = "困难：" + PlayerPrefs.GetInt("zuigaofenkunnan").ToString();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void guanbi()
    {
        yy.shili.bf16();
        this.gameObject.SetActive(false);
    }
}
