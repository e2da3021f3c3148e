/*
 * Loads the scene "kaishi" behind a progress bar: one second after Start it begins an asynchronous
 * load with activation held back, fills the slider and percent label frame by frame, and activates
 * the scene only once the display reaches 100. The steps match jindutiao, which takes its scene
 * name from tongji instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class kaishijindutiao : MonoBehaviour {
    public Text baifenbi;
    public Slider huakuai;
	// Use this for initialization
	void Start () {
        Invoke("zairu",1f);
    }

    void zairu()
    {
        StartCoroutine(kaishiduqu("kaishi"));
    }

    // Update is called once per frame
    void Update () {
		
	}

    IEnumerator kaishiduqu(string scene)
    {
        float xianshijindu = 0f; //当前进度
        int jilu = 0;

        AsyncOperation op = SceneManager.LoadSceneAsync(scene);

        // Without this the scene would switch in as soon as it loaded and the bar would never
        // finish.
        op.allowSceneActivation = false;
        while (op.progress < 0.9f)
        {
            jilu = (int)op.progress * 100;
            while (xianshijindu < jilu)
            {
                xianshijindu = xianshijindu + 0.01f;
                baifenbi.text = xianshijindu + "%";
                huakuai.value = xianshijindu / 100;
                yield return new WaitForEndOfFrame();
            }
            // Waits a frame while the scene loads, so the loop does not hold the frame.
            yield return new WaitForEndOfFrame();
        }
        jilu = 100;
        while (xianshijindu < jilu)
        {
            xianshijindu = xianshijindu + 2f;
            baifenbi.text = xianshijindu + "%";
            huakuai.value = xianshijindu / 100;
            yield return new WaitForEndOfFrame();
        }
        op.allowSceneActivation = true;
    }
}
