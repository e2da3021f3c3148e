/*
 * Drives the main menu through the Game and Player helpers: it taps UI paths, then checks
 * PlayerPrefs, on-screen text, visibility and the log lines collected in Game.Output. Each test
 * begins with Game.Menu(). Tests that change Application.internetReachability or AppStore.Answer
 * rely on Dispose, which xUnit runs after every test, to restore them. Panels that close after a
 * delay are checked by advancing play time with Player.Run.
 */
using System;
using GoogleMobileAds.Api;
using Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class MenuTests : IDisposable
    {
        private const string Equip = "huabu/uikongzhi/zhuangbeipeizhi";
        private const string Shop = "huabu/uikongzhi/gouwuchechuangkou";
        /// <summary>
        /// xUnit builds a new instance for each test, so this holds the reachability that test
        /// started with, and Dispose writes it back.
        /// </summary>
        private readonly NetworkReachability network = Application.internetReachability;

        /// <summary>
        /// Runs after each test so a changed network state or store answer does not carry over into
        /// the next test.
        /// </summary>
        public void Dispose()
        {
            Application.internetReachability = network;
            AppStore.Answer = StoreAnswer.NotPaid;
        }

        [Fact]
        public void MuteDimsTheButtonAndSilencesEverySourceUntilTappedAgain()
        {
            Game.Menu();
            Game.Tap("huabu/uikongzhi/yinxiao");
            // Muting sets the button image's alpha to 0.5 and all three sources to volume 0.
            Assert.Equal(0.5f, Game.Get<Image>("huabu/uikongzhi/yinxiao").color.a);
            Assert.Equal(new[] { 0f, 0f, 0f }, new[] { yy.shili.yinxiao.volume, yy.shili.yinxiaoso2.volume, yy.shili.yinxiaoso3.volume });
            // The current length of Game.Output marks where the log stood, so Game.Since(mark)
            // sees only lines written by the next tap.
            int mark = Game.Output.Length;
            Game.Tap("huabu/uikongzhi/tujian");
            // While muted, opening the tujian window writes no sound line.
            Assert.DoesNotContain("[sound]", Game.Since(mark));

            Game.Tap("huabu/uikongzhi/yinxiao");
            Assert.Equal(1f, Game.Get<Image>("huabu/uikongzhi/yinxiao").color.a);
            // Unmuting restores per-source volumes of 0.13, 0.13 and 0.19, not one common level.
            Assert.Equal(new[] { 0.13f, 0.13f, 0.19f }, new[] { yy.shili.yinxiao.volume, yy.shili.yinxiaoso2.volume, yy.shili.yinxiaoso3.volume });
            mark = Game.Output.Length;
            Game.Tap("huabu/uikongzhi/guaishoutuce/guanbi");
            // Once sound is back, closing the window plays yinxiao16.
            Assert.Contains("[sound] yinxiao16", Game.Since(mark));
        }

        [Fact]
        public void EquipmentUpgradesAWeaponBuysAnItemAndPaysAVideoWhenCoinsRunShort()
        {
            Game.Menu();
            // Set before the panel opens, so the guaishoubi label reads 600.
            PlayerPrefs.SetInt("jinbi", 600);
            Game.Tap("huabu/uikongzhi/zhuangbei");
            Assert.Equal("600", Game.Text(Equip + "/beijing/guaishoubi/1"));
            Assert.Equal("500", Game.Text(Equip + "/beijing/1/shengjizhuangbei1/jiage"));

            // The upgrade spends 500, leaving 600 - 500 = 100. It raises the level from 1 to 2 in
            // both PlayerPrefs and tongji.shili.dengji, doubles the next price to 1000 and sets
            // the xx1 fill to 0.2.
            Game.Tap(Equip + "/beijing/1/shengjizhuangbei1/shengji");
            Assert.Equal(2, PlayerPrefs.GetInt("dengji1"));
            Assert.Equal(2, tongji.shili.dengji[1]);
            Assert.Equal("1000", Game.Text(Equip + "/beijing/1/shengjizhuangbei1/jiage"));
            Assert.Equal(0.2f, Game.Get<Image>(Equip + "/beijing/1/shengjizhuangbei1/xx1").fillAmount, 3);
            Assert.Equal("100", Game.Text(Equip + "/beijing/guaishoubi/1"));

            // Turning right shows page 2 and hides page 1.
            Game.Tap(Equip + "/youfanye");
            Assert.Equal("2", Game.Text(Equip + "/yeshu"));
            Assert.False(Game.Shown(Equip + "/beijing/1"));
            // With 100 left, this purchase falls short, so the shortage panel opens with its video
            // button.
            Game.Tap(Equip + "/beijing/2/goumainengliang1");
            Assert.True(Game.Shown(Equip + "/bugou/guanggao"));
            // A video watched to the end is logged and raises jinbi to 600. The label updates and
            // the video button hides.
            Game.Tap(Equip + "/bugou/guanggao");
            Assert.Contains("[ads] rewarded video", Game.Output);
            Assert.Equal(600, PlayerPrefs.GetInt("jinbi"));
            Assert.Equal("600", Game.Text(Equip + "/beijing/guaishoubi/1"));
            Assert.False(Game.Shown(Equip + "/bugou/guanggao"));
            Game.Tap(Equip + "/bugou/guanbi");

            // The item costs 500: 600 - 500 = 100. shuliang1 becomes 1, and the label shows the
            // new count.
            Game.Tap(Equip + "/beijing/2/goumainengliang1");
            Assert.Equal("当前数量：1", Game.Text(Equip + "/beijing/2/goumainengliang1/shuliang"));
            Assert.Equal(1, PlayerPrefs.GetInt("shuliang1"));
            Assert.Equal(100, PlayerPrefs.GetInt("jinbi"));
            Game.Tap(Equip + "/beijing/2/goumainengliang1");
            Assert.True(Game.Shown(Equip + "/bugou/guanggao"));
            // A video that is not watched to the end pays nothing, so the label stays at 100.
            RewardBasedVideoAd.Instance.WatchedToEnd = false;
            Game.Tap(Equip + "/bugou/guanggao");
            Assert.Equal("100", Game.Text(Equip + "/beijing/guaishoubi/1"));
            Game.Tap(Equip + "/bugou/guanbi");
            Game.Tap(Equip + "/zuofanye");
            Assert.Equal("1", Game.Text(Equip + "/yeshu"));
            Game.Tap(Equip + "/guanbi");
            Assert.False(Game.Shown(Equip));
        }

        [Fact]
        public void UpgradePricesDoubleUpToLevelSixWhichHidesPriceAndButton()
        {
            Game.Menu();
            // 15500 = 500 + 1000 + 2000 + 4000 + 8000. That is exactly the cost of the five
            // upgrades from level 1 to 6, so jinbi ends at 0.
            PlayerPrefs.SetInt("jinbi", 15500);
            Game.Tap("huabu/uikongzhi/zhuangbei");
            string weapon = Equip + "/beijing/1/shengjizhuangbei3";
            // Each upgrade doubles the displayed price of the next one.
            foreach (string price in new[] { "1000", "2000", "4000", "8000" })
            {
                Game.Tap(weapon + "/shengji");
                Assert.Equal(price, Game.Text(weapon + "/jiage"));
            }
            // The fifth upgrade reaches level 6, which hides both the price and the upgrade
            // button.
            Game.Tap(weapon + "/shengji");
            Assert.Equal(6, PlayerPrefs.GetInt("dengji3"));
            Assert.Equal(0, PlayerPrefs.GetInt("jinbi"));
            Assert.False(Game.Shown(weapon + "/jiage"));
            Assert.False(Game.Shown(weapon + "/shengji"));
        }

        [Fact]
        public void TooFewCoinsOpenTheNoCoinsPanelWithTheVideoOnlyWhenOneIsLoaded()
        {
            // With no network, the shortage panel opens without its video button.
            Application.internetReachability = NetworkReachability.NotReachable;
            Game.Menu();
            Game.Tap("huabu/uikongzhi/zhuangbei");
            Game.Tap(Equip + "/beijing/1/shengjizhuangbei1/shengji");
            Assert.True(Game.Shown(Equip + "/bugou"));
            Assert.False(Game.Shown(Equip + "/bugou/guanggao"));
            // The refused upgrade leaves dengji1 at 1.
            Assert.Equal(1, PlayerPrefs.GetInt("dengji1"));
        }

        [Fact]
        public void GuideTurnsPagesOneToThree()
        {
            Game.Menu();
            Game.Tap("huabu/uikongzhi/tujian");
            string guide = "huabu/uikongzhi/guaishoutuce";
            // Three right turns end on page 3, with only that page's background shown.
            Game.Tap(guide + "/youfanye");
            Game.Tap(guide + "/youfanye");
            Game.Tap(guide + "/youfanye");
            Assert.Equal("3", Game.Text(guide + "/yeshu"));
            Assert.True(Game.Shown(guide + "/beijing/3"));
            Assert.False(Game.Shown(guide + "/beijing/2"));
            Game.Tap(guide + "/zuofanye");
            Assert.Equal("2", Game.Text(guide + "/yeshu"));
            Assert.True(Game.Shown(guide + "/beijing/2"));
            Game.Tap(guide + "/guanbi");
            Assert.False(Game.Shown(guide));
        }

        [Fact]
        public void CoinShopShowsCoinsAndAPackThatTheStoreDoesNotPayFails()
        {
            Game.Menu();
            // Online, so the tap reaches AppStore, which answers NotPaid unless a test changes it.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            PlayerPrefs.SetInt("jinbi", 700);
            Game.Tap("huabu/uikongzhi/shangdian");
            Assert.Equal("700", Game.Text(Shop + "/guaishoubi"));
            Game.Tap(Shop + "/bao1");
            // The store logs the product id and its result, and the result panel shows the failure
            // text.
            Assert.Contains("[store] guaishoubi10000: not paid", Game.Output);
            Assert.Equal("购买失败！", Game.Text(Shop + "/shaohouchuangkou/wenzi"));
            // 2.1 s of play closes the result panel, and jinbi stays at 700.
            Player.Run(2.1f);
            Assert.False(Game.Shown(Shop + "/shaohouchuangkou"));
            Assert.Equal(700, PlayerPrefs.GetInt("jinbi"));
        }

        [Fact]
        public void CoinShopAddsThePackWhenPaidAndTellsOfferingNoNetworkOrNoAnswer()
        {
            Game.Menu();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            AppStore.Answer = StoreAnswer.Paid;
            Game.Tap("huabu/uikongzhi/shangdian");
            // A paid bao2 adds 20000; the result text and the balance label both show it.
            Game.Tap(Shop + "/bao2");
            Assert.Equal("成功！怪兽币+20000", Game.Text(Shop + "/shaohouchuangkou/wenzi"));
            Assert.Equal("20000", Game.Text(Shop + "/guaishoubi"));
            Player.Run(2.1f);
            Assert.False(Game.Shown(Shop + "/shaohouchuangkou"));

            // With NoAnswer the panel keeps its waiting text. After 18.1 s it switches to the
            // timeout text, and it closes 2 s after that.
            AppStore.Answer = StoreAnswer.NoAnswer;
            Game.Tap(Shop + "/bao3");
            Assert.Equal("处理中...请稍后...", Game.Text(Shop + "/shaohouchuangkou/wenzi"));
            Player.Run(18.1f);
            Assert.Equal("超时，请稍后重试！", Game.Text(Shop + "/shaohouchuangkou/wenzi"));
            Player.Run(2);
            Assert.False(Game.Shown(Shop + "/shaohouchuangkou"));

            AppStore.Answer = StoreAnswer.Paid;
            // Offline, the tap shows the network text and never reaches the store, so jinbi stays
            // at 20000 even though the answer is Paid.
            Application.internetReachability = NetworkReachability.NotReachable;
            Game.Tap(Shop + "/bao1");
            Assert.Equal("请链接网络后重试！", Game.Text(Shop + "/shaohouchuangkou/wenzi"));
            Player.Run(2.1f);
            Assert.False(Game.Shown(Shop + "/shaohouchuangkou"));
            Assert.Equal(20000, PlayerPrefs.GetInt("jinbi"));
        }

        [Fact]
        public void LeaderboardShowsTheBestOfEachDifficulty()
        {
            Game.Menu();
            // yiban is never set, so the board shows 0 for it.
            PlayerPrefs.SetInt("zuigaofenjiandan", 12);
            PlayerPrefs.SetInt("zuigaofenkunnan", 3);
            Game.Tap("huabu/uikongzhi/paihangbang");
            string board = "huabu/uikongzhi/paihangbangchuangkou";
            Assert.Equal("简单：12", Game.Text(board + "/jiandan"));
            Assert.Equal("一般：0", Game.Text(board + "/yiban"));
            Assert.Equal("困难：3", Game.Text(board + "/kunnan"));
            Game.Tap(board + "/guanbi");
            Assert.False(Game.Shown(board));
        }
    }
}
