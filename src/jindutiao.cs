/*
 * Shows a loading bar while the level scene named in tongji.shili.guankaminghuancun loads in the
 * background. Start copies the name, waits 2 seconds, then runs kaishiduqu, which holds the loaded
 * scene back from activating, moves the slider and percentage text, and lets the scene switch in
 * only when the bar reaches 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class jindutiao : MonoBehaviour {
    public Text baifenbi;
    public Slider huakuai;
    string guodu;
	// Use this for initialization
	void Start () {
        guodu = tongji.shili.guankaminghuancun;
        Invoke("guoduguanka",2f);
	}

    private void guoduguanka()
    {
        StartCoroutine(kaishiduqu(guodu));
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator kaishiduqu(string scene)
    {
        float xianshijindu = 0f; //当前进度
        int jilu = 0;

        AsyncOperation op = SceneManager.LoadSceneAsync(scene);

        // With activation off, progress stops at 0.9, so the loop below ends there rather than at
        // 1.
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
        // Final ramp of 2 per frame, so from 0 it reaches 100 in 50 frames; the slider gets the
        // value divided by 100, 0 to 1.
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
