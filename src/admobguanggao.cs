using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Singleton holding the interstitial and rewarded video ads; rewards go to coins or a level reward
/// depending on quedingguanka.
/// </summary>
public class admobguanggao : MonoBehaviour
{
    public static admobguanggao shili;

    public InterstitialAd interstitial;
    public RewardBasedVideoAd rewardbasedvideo;

    /// <summary>
    /// 1 until the first interstitial is requested, so the first request has no previous ad to destroy.
    /// </summary>
    private int cheyezhanshiguoma = 1;
    public int quedingguanka;

    void Start()
    {
        shili = this;
        RequestInterstitial();
        RequestRewardBasedVideo();
        // Subscribed once: the video object is shared, so every later request keeps these handlers.
        rewardbasedvideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardbasedvideo.OnAdClosed += HandleRewardBasedVideoClosed;
    }
    private void RequestInterstitial()
    {
            if(cheyezhanshiguoma==0)
            {
                interstitial.Destroy();
            }
            string adUnitId = "ca-app-pub-0000000000000000/0000000000";
            interstitial = new InterstitialAd(adUnitId);
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
            cheyezhanshiguoma = 0;
    }

    public void xianshichaye()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            cheyezhanshiguoma = 0;
            // Delay before loading the next interstitial after one is shown.
            Invoke("RequestInterstitial", 5);
        }
        else
        {
            // Not loaded yet: requests again, so this call shows nothing.
            RequestInterstitial();
        }
    }

    private void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-0000000000000000/1111111111";
        // RewardBasedVideoAd.Instance is shared, so repeated requests reuse one object.
        rewardbasedvideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardbasedvideo.LoadAd(request, adUnitId);
    }

     public void xianshishipin()
    {
        if (rewardbasedvideo.IsLoaded())
        {
            rewardbasedvideo.Show();
        }
    }

    // The reward is granted only when the video has been watched to the end.
    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        zengjiajinbi(tongji.shili.guanggaojiajinbi, quedingguanka);
    }

    // A closed video is requested again, so that the next one can be shown.
    private void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        RequestRewardBasedVideo();
    }

    /// <summary>
    /// x == 1 adds i coins to the "jinbi" PlayerPrefs key; any other value grants the level reward
    /// instead.
    /// </summary>
    private void zengjiajinbi(int i, int x)
    {
        if (x == 1)
        {
            int jinbi = PlayerPrefs.GetInt("jinbi");
            jinbi += i;
            PlayerPrefs.SetInt("jinbi", jinbi);
            zhuangbeipeizhi.shili.gengxinguaishoubishuliang();
            yy.shili.bf18();
        }
        else
        {
            kongzhi.shili.guanggaojiangli();
            yy.shili.bf18();
        }

    }
}
