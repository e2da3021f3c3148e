/*
 * Checks startup and the Android ads bridge. In the qidong scene the bar goes from 0% to 100%
 * before kaishi loads. Then seven title letters appear one after another, and yinxiao16 is logged
 * seven times. Initialize is checked to log the Java call with the app id passed through
 * unchanged.
 */
using GoogleMobileAds.Android;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartUpFillsTheBarThenShowsTheMenuTitleLetterByLetter()
        {
            Game.Start();
            Assert.Contains("text huabu/kaishijindutiao/baifenbi: 0%", Example.Host.Screen());
            string bar = "";
            // Reads the bar for at most 200 frames; the last text read before the scene changes
            // must be 100%.
            for (int frame = 0; frame < 200 && Player.SceneName == "qidong"; frame++)
            {
                bar = Game.Text("huabu/kaishijindutiao/baifenbi");
                Player.Frame();
            }
            Assert.Equal("100%", bar);
            Assert.Equal("kaishi", Player.SceneName);
            // After 0.25 s only one to three of the seven letters show; a further second shows all
            // of them.
            Player.Run(0.25f);
            int shown = 0;
            for (int i = 1; i <= 7; i++)
            {
                shown += Game.Shown("huabu/kaishitexiao/" + i) ? 1 : 0;
            }
            Assert.InRange(shown, 1, 3);
            Player.Run(1);
            for (int i = 1; i <= 7; i++)
            {
                Assert.Equal("字" + i, Game.Text("huabu/kaishitexiao/" + i));
            }
            Assert.Equal(7, Game.Count(Game.Output, "[sound] yinxiao16"));
            Assert.DoesNotContain("[exception]", Game.Output);
        }

        [Fact]
        public void MobileAdsInitializeReachesTheJavaBridge()
        {
            Game.Start();
            MobileAdsClient.Instance.Initialize("ca-app-pub-0000000000000000~0000000000");
            Assert.Contains("[java] com.google.android.gms.ads.MobileAds.initialize(com.unity3d.player.UnityPlayer.currentActivity, ca-app-pub-0000000000000000~0000000000)", Game.Output);
        }
    }
}
