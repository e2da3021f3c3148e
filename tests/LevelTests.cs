/*
 * End-to-end tests of level 1 that go from the menu into play, place monsters and notes by hand,
 * run the clock, and then check positions, counters, texts, stored PlayerPrefs values and printed
 * output. Every test first goes through Game.Menu or Game.Level. The helpers build on Game:
 * monsters come from a spawn point's prefab fields read by reflection, kills are forced through
 * jianshengming, and EndLevel finishes a run with timeScale left at 0. Results are read straight
 * from the game's singletons, such as kongzhi.shili and tongji.shili.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LevelTests : IDisposable
    {
        private const string Spawner = "huabu/shengchengdianzuobiaogongyong";
        private const string End = "huabu/guankaui/jieshugb";
        /// <summary>
        /// Captured when xUnit builds the class for a test and put back by Dispose after it, so a
        /// test that goes offline does not leave later tests offline.
        /// </summary>
        private readonly NetworkReachability network = Application.internetReachability;

        public void Dispose() => Application.internetReachability = network;

        /// <summary>Monster prefab 1..5 of the spawn points (kongzhiguaishou, xiaoguaishou2, 6, 8, 9).</summary>
        internal static GameObject Monster(int i) =>
            (GameObject)typeof(shengchengdian).GetField("guaishou" + i).GetValue(Game.Get<shengchengdian>(Spawner + "/1"));

        internal static GameObject SpawnMonster(int i, float x, float y, float health = 0)
        {
            GameObject monster = Game.Spawn(Monster(i), Spawner + "/1", x, y);
            // Zero or less keeps the prefab's own shengming.
            if (health > 0)
            {
                monster.GetComponent<guaishou>().shengming = health;
            }
            return monster;
        }

        /// <summary>Kills monsters out of reach of any orb drop, as a special's hit does.</summary>
        internal static void Kill(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // jianshengming(99) is called directly, so no note is needed for the kill; one
                // Player.Frame then runs before the caller reads any counter.
                SpawnMonster(1, 0, 300).GetComponent<guaishou>().jianshengming(99);
            }
            Player.Frame();
        }

        /// <summary>A monster reaching the middle note button ends the level.</summary>
        internal static void EndLevel()
        {
            // After this the scaled clock is stopped, so later Player.Run calls advance only
            // unscaled time, as the stub Time multiplies each step by timeScale.
            SpawnMonster(1, 0, -520);
            Player.Run(0.04f);
            Assert.True(Game.Shown(End));
            Assert.Equal(0, Time.timeScale);
        }

        [Theory]
        [InlineData("jiandan", 2f, 30, "zuigaofenjiandan", "《简单》")]
        [InlineData("yiban", 1.5f, 25, "zuigaofenyiban", "《一般》")]
        [InlineData("kunnan", 1f, 20, "zuigaofenkunnan", "《困难》")]
        public void EachDifficultyLoadsTheLevelWithItsSpawnTimingAndBestScoreKey(string difficulty, float nandu, int period, string key, string label)
        {
            Game.Menu();
            Game.Tap("huabu/uikongzhi/kaishi");
            // Closing the difficulty panel first checks that it can be dismissed and opened again.
            Game.Tap("huabu/uikongzhi/nanduxuanze/guanbi");
            Assert.False(Game.Shown("huabu/uikongzhi/nanduxuanze"));
            Game.Tap("huabu/uikongzhi/kaishi");
            Game.Tap("huabu/uikongzhi/nanduxuanze/" + difficulty);
            Assert.Equal("guankaguodu", Player.SceneName);
            Player.Run(3.5f);
            Assert.Equal("1", Player.SceneName);
            // nandu is 2, 1.5 or 1 for the three difficulties.
            Assert.Equal(nandu, tongji.shili.nandu);

            shengchengdianzuobiaogongyong spawner = Game.Get<shengchengdianzuobiaogongyong>(Spawner);
            // spawner.i stays at 2 for period - 1 seconds and is 3 by period seconds; on jiandan
            // it is still 2 at 29 s and 3 at 30 s.
            Assert.Equal(2, spawner.i);
            Game.Survive(period - 1);
            Assert.Equal(2, spawner.i);
            Game.Survive(1);
            Assert.Equal(3, spawner.i);

            Kill(2);
            EndLevel();
            int kills = kongzhi.shili.xiaomieguaishougongyong;
            // The kill count is read after the end and only bounded below, which allows for more
            // than the two forced kills. With no stored record, that count becomes the best under
            // the difficulty's key.
            Assert.True(kills >= 2);
            Assert.Equal(kills, PlayerPrefs.GetInt(key));
            // The best row shows only after about a second of the end sequence.
            Player.Run(1.1f);
            Assert.Equal("历史最佳：" + kills + label, Game.Text(End + "/jieshuzuigaofen"));
        }

        [Fact]
        public void ButtonsFireNotesMonstersComeDownAndHitsAreCounted()
        {
            Game.Level();
            int notes = 0;
            // Runs 130 frames with no input. Notes appear under the buttons' shengchengdian
            // children on their own, and the peak total is kept because notes leave again.
            for (int frame = 0; frame < 130; frame++)
            {
                Player.Frame();
                notes = Math.Max(notes, Enumerable.Range(1, 5).Sum(i => Game.Find("huabu/anniuzu/" + i + "/shengchengdian").transform.childCount));
            }
            Assert.True(notes > 0);
            Assert.NotEmpty(Game.Monsters());

            // Spared from Survive's clearing with 1 health, so only the game can remove it within
            // the next 3 s; the kill text then no longer reads zero.
            GameObject target = SpawnMonster(1, -288, -380, 1);
            Game.Survive(3, target);
            Assert.True(target == null);
            Assert.NotEqual("消灭怪兽 ：0", Game.Text("huabu/kongzhi/xiaomieguaishou"));

            // Placed below the point EndLevel uses: it is gone within 0.1 s and the end panel
            // stays hidden.
            GameObject low = SpawnMonster(1, 0, -630);
            Player.Run(0.1f);
            Assert.True(low == null);
            Assert.False(Game.Shown(End));

            // Destroying the present monsters leaves the counter untouched, so only the hit below
            // can change it.
            Game.Survive(0.02f);
            int kills = kongzhi.shili.xiaomieguaishougongyong;
            GameObject twice = SpawnMonster(1, 200, 0, 1);
            // Two notes hit the same 1-health monster in one frame, and the counter must rise by
            // exactly one.
            for (int i = 0; i < 2; i++)
            {
                Game.Spawn(Game.Get<anniu>("huabu/anniuzu/5").yinfu, "huabu/anniuzu/5/shengchengdian", 200, 0);
            }
            Player.Frame();
            Assert.True(twice == null);
            Assert.Equal(kills + 1, kongzhi.shili.xiaomieguaishougongyong);
            Assert.DoesNotContain("[exception]", Game.Output);
        }

        [Fact]
        public void EachMonsterMovesAsItsScriptSays()
        {
            Game.Level();
            // Types 1, 3, 4 and 5 start in a row at y 300, with x from -288 in steps of 144; type
            // 2 starts at (144, 0). Each has 50 health and is spared by Survive.
            GameObject creeper = SpawnMonster(1, -288, 300, 50);
            GameObject zigzag = SpawnMonster(3, -144, 300, 50);
            GameObject faller = SpawnMonster(4, 0, 300, 50);
            GameObject healer = SpawnMonster(5, 144, 300, 50);
            GameObject dodger = SpawnMonster(2, 144, 0, 50);
            Game.Survive(1.1f, creeper, zigzag, faller, healer, dodger);
            // After 1.1 s: type 1 is 20 lower (checked to one decimal), type 3 is 40..50 to the
            // right and 50..56 lower, type 4 sits at local x 0 with local y in -329..-319, and
            // type 5 is below local y -300.
            Assert.Equal(300 - 20, creeper.transform.position.y, 1);
            Assert.InRange(zigzag.transform.position.x, -144 + 40, -144 + 50);
            Assert.InRange(zigzag.transform.position.y, 300 - 56, 300 - 50);
            Assert.InRange(faller.transform.localPosition.y, 1 - 330, 1 - 320);
            Assert.Equal(0, faller.transform.localPosition.x, 1);
            Assert.True(healer.transform.localPosition.y < -300);

            // At 3 health, type 5 gains 1 back and rises more than 150 in 0.8 s, and type 3's x
            // returns to within 10 of its start. Type 4 is not spared, so it is cleared now.
            healer.GetComponent<guaishou>().shengming = 3;
            float low = healer.transform.localPosition.y;
            Game.Survive(0.8f, creeper, zigzag, healer, dodger);
            Assert.True(healer.transform.localPosition.y > low + 150);
            Assert.Equal(4, healer.GetComponent<guaishou>().shengming);
            Assert.InRange(zigzag.transform.position.x, -144 - 10, -144 + 10);

            float before = dodger.transform.position.x;
            // A button-1 note is placed under button 4's spawn point at the dodger's own position.
            // Within 1.2 s the dodger is 190..205 away on x, on either side.
            Game.Spawn(Game.Get<anniu>("huabu/anniuzu/1").yinfu, "huabu/anniuzu/4/shengchengdian", 144, 0);
            Game.Survive(1.2f, dodger);
            Assert.InRange(Math.Abs(dodger.transform.position.x - before), 190, 205);
        }

        [Fact]
        public void EachNoteMovesBouncesAndHitsWithItsWeaponLevel()
        {
            Game.Level();
            anniu button = Game.Get<anniu>("huabu/anniuzu/3");
            string at = "huabu/anniuzu/3/shengchengdian";
            // dengji[2] is set to 6 before the notes are cloned from button 3's prefabs; the
            // bouncing note then reports yinfuweili 3.
            tongji.shili.dengji[2] = 6;
            GameObject rising = Game.Spawn(button.yinfu, at, 0, 0);
            GameObject bouncing = Game.Spawn(button.yinfu2, at, 330, -100);
            GameObject leftward = Game.Spawn(button.yinfu3, at, -100, -200);
            GameObject spread = Game.Spawn(button.yinfu4, at, 100, -300);
            GameObject spinning = Game.Spawn(button.yinfu5, at, -200, 100);
            GameObject target = SpawnMonster(1, 0, 150, 10);
            // With the target spared for 0.5 s, the rising note from (0, 0) has hit the target at
            // (0, 150) and gone, taking its health from 10 to 9.
            Game.Survive(0.5f, target);

            Assert.True(rising == null);
            Assert.Equal(9, target.GetComponent<guaishou>().shengming);
            Assert.Equal(3, bouncing.GetComponent<weili>().yinfuweili);
            // Expected moves in 0.5 s: the bouncing note goes from (330, -100) to about (300,
            // -50), and the leftward note from (-100, -200) to about (-150, -150). The spread
            // note's three parts move 100 up, 25 right and 25 left, and the spinning note does not
            // move at all.
            Assert.InRange(bouncing.transform.position.x, 280, 320);
            Assert.InRange(bouncing.transform.position.y, -55, -45);
            Assert.InRange(leftward.transform.position.x, -155, -145);
            Assert.InRange(leftward.transform.position.y, -155, -145);
            yinfu4 parts = spread.GetComponent<yinfu4>();
            Assert.InRange(parts.yinfu41.transform.position.y, -205, -195);
            Assert.InRange(parts.yinfu42.transform.position.x, 120, 130);
            Assert.InRange(parts.yinfu43.transform.position.x, 70, 80);
            Assert.Equal(new Vector3(-200, 100, 0), spinning.transform.position);
            // Half a second more, without sparing anything, removes the spinning note.
            Game.Survive(0.5f);
            Assert.True(spinning == null);
        }

        [Fact]
        public void MuteInTheLevelDimsThePauseButtonAndKeepsTheMenuChoice()
        {
            Game.Menu();
            // The menu's sound button is tapped before the level, and the pause panel's button
            // then starts at alpha 0.5 to match.
            Game.Tap("huabu/uikongzhi/yinxiao");
            Game.Tap("huabu/uikongzhi/kaishi");
            Game.Tap("huabu/uikongzhi/nanduxuanze/jiandan");
            Player.Run(3.5f);
            Game.Tap("huabu/guankaui/zanting");
            Assert.Equal(0.5f, Game.Get<Image>("huabu/guankaui/shezhi/yinxiao").color.a);
            // Each tap flips the state. The first gives tongji yinxiao true, alpha 1 and
            // yinxiaoso3 at 0.19; the second sets yy's yinxiao to volume 0.
            Game.Tap("huabu/guankaui/shezhi/yinxiao");
            Assert.True(tongji.shili.yinxiao);
            Assert.Equal(1f, Game.Get<Image>("huabu/guankaui/shezhi/yinxiao").color.a);
            Assert.Equal(0.19f, yy.shili.yinxiaoso3.volume);
            Game.Tap("huabu/guankaui/shezhi/yinxiao");
            Assert.Equal(0, yy.shili.yinxiao.volume);
            // The mark limits the check to what continuing prints, and no "[sound]" line may
            // follow it.
            int mark = Game.Output.Length;
            Game.Tap("huabu/guankaui/shezhi/jixu");
            Assert.DoesNotContain("[sound]", Game.Since(mark));
        }

        [Fact]
        public void PauseShowsBestAndKillsThenContinuesRestartsReturnsAndShowsTips()
        {
            Game.Level("yiban");
            // The best is stored before the kill, so a single kill leaves 7 as the best shown on
            // the pause panel.
            PlayerPrefs.SetInt("zuigaofenyiban", 7);
            Kill(1);
            Game.Tap("huabu/guankaui/zanting");
            Assert.Equal(0, Time.timeScale);
            Assert.Equal("历史最佳：7《一般》", Game.Text("huabu/guankaui/shezhi/zuigaofen"));
            Assert.Equal("消灭小怪兽：" + kongzhi.shili.xiaomieguaishougongyong, Game.Text("huabu/guankaui/shezhi/dangqianfen"));
            // While paused the scaled clock does not move, so Time.time is unchanged after one
            // more second.
            float paused = Time.time;
            Player.Run(1);
            Assert.Equal(paused, Time.time);
            foreach (string tip in new[] { "tishi", "tishi2" })
            {
                Game.Tap("huabu/guankaui/shezhi/" + tip);
                Assert.True(Game.Shown("huabu/guankaui/" + tip));
                Game.Tap("huabu/guankaui/" + tip + "/guanbi");
                Assert.False(Game.Shown("huabu/guankaui/" + tip));
            }
            // Continuing sets timeScale back to 1 and hides the pause panel.
            Game.Tap("huabu/guankaui/shezhi/jixu");
            Assert.Equal(1, Time.timeScale);
            Assert.False(Game.Shown("huabu/guankaui/shezhi"));

            Game.Tap("huabu/guankaui/zanting");
            // Restarting passes through guankaguodu and resets the kill text to zero.
            Game.Tap("huabu/guankaui/shezhi/chongxin");
            Assert.Equal("guankaguodu", Player.SceneName);
            Player.Run(3.5f);
            Assert.Equal("1", Player.SceneName);
            Assert.Equal("消灭怪兽 ：0", Game.Text("huabu/kongzhi/xiaomieguaishou"));

            Game.Tap("huabu/guankaui/zanting");
            // Going back from a pause restores timeScale 1 at once, and the menu scene follows
            // within 3.5 s.
            Game.Tap("huabu/guankaui/shezhi/fanhui");
            Assert.Equal(1, Time.timeScale);
            Player.Run(3.5f);
            Assert.Equal("kaishi", Player.SceneName);
        }

        [Fact]
        public void GameOverShowsTheRowsSavesTheRecordAddsCoinsAndOffersDoubleCoins()
        {
            Game.Level();
            PlayerPrefs.SetInt("jinbi", 100);
            Kill(3);
            // Kills are read before EndLevel, and every later row expects that same count.
            int kills = kongzhi.shili.xiaomieguaishougongyong;
            EndLevel();
            // Run times add up from the end. The score row is absent at 0.44 s and shown by 0.64
            // s, best and title by 1.14 s, coins gained and the double button by 1.64 s, and the
            // coin total by 2.14 s; retry, return and leaderboard appear by 3.14 s.
            Player.Run(0.4f);
            Assert.False(Game.Shown(End + "/jieshudangqianfen"));
            Player.Run(0.2f);
            Assert.Equal("消灭小怪兽：" + kills, Game.Text(End + "/jieshudangqianfen"));
            Player.Run(0.5f);
            Assert.Equal("历史最佳：" + kills + "《简单》", Game.Text(End + "/jieshuzuigaofen"));
            Assert.Equal("新纪录！", Game.Text(End + "/jieshubiaoti"));
            Player.Run(0.5f);
            Assert.Equal("怪兽币+" + kills, Game.Text(End + "/jieshujiajinbi"));
            Assert.True(Game.Shown(End + "/guanggao"));
            Player.Run(0.5f);
            Assert.Equal("当前怪兽币：" + (100 + kills), Game.Text(End + "/jieshudangqianjinbi"));
            Assert.False(Game.Shown(End + "/chongxin"));
            Player.Run(1);
            Assert.True(Game.Shown(End + "/chongxin") && Game.Shown(End + "/fanhui") && Game.Shown(End + "/paihangbang"));
            Assert.Contains("[ads] interstitial ca-app-pub-0000000000000000/0000000000 shown", Game.Output);
            Assert.True(Game.Find(Spawner) == null);

            // The double-coins button adds the gain a second time. With 100 coins and k kills,
            // jinbi becomes 100 + 2k, both coin rows change, and the button hides.
            Game.Tap(End + "/guanggao");
            Assert.Equal(100 + 2 * kills, PlayerPrefs.GetInt("jinbi"));
            Assert.Equal("怪兽币+" + 2 * kills, Game.Text(End + "/jieshujiajinbi"));
            Assert.Equal("当前怪兽币：" + (100 + 2 * kills), Game.Text(End + "/jieshudangqianjinbi"));
            Assert.False(Game.Shown(End + "/guanggao"));

            // Back in the menu, the leaderboard and the shop show the saved best and coins.
            Game.Tap(End + "/fanhui");
            Player.Run(3.5f);
            Game.Tap("huabu/uikongzhi/paihangbang");
            Assert.Equal("简单：" + kills, Game.Text("huabu/uikongzhi/paihangbangchuangkou/jiandan"));
            Game.Tap("huabu/uikongzhi/shangdian");
            Assert.Equal((100 + 2 * kills).ToString(), Game.Text("huabu/uikongzhi/gouwuchechuangkou/guaishoubi"));
        }

        [Fact]
        public void GameOverWithoutRecordOfflineAndWithoutVideoAddsNothing()
        {
            // Set before the level loads; Dispose restores the captured state after the test.
            Application.internetReachability = NetworkReachability.NotReachable;
            Game.Level();
            // A stored best of 50, above this run's kills, stays unchanged and the title is the
            // plain one. Offline, the coin row shows a network message, no coins are added, and
            // the double button stays hidden.
            PlayerPrefs.SetInt("zuigaofenjiandan", 50);
            PlayerPrefs.SetInt("jinbi", 100);
            Kill(1);
            EndLevel();
            Player.Run(3.1f);
            Assert.Equal(50, PlayerPrefs.GetInt("zuigaofenjiandan"));
            Assert.Equal("游戏结束", Game.Text(End + "/jieshubiaoti"));
            Assert.Equal("网络未连接！", Game.Text(End + "/jieshujiajinbi"));
            Assert.Equal(100, PlayerPrefs.GetInt("jinbi"));
            Assert.False(Game.Shown(End + "/guanggao"));
        }

        [Fact]
        public void InterstitialIsRequestedShownAndRequestedAgainFiveSecondsAfter()
        {
            Game.Level();
            // One request is printed when level 1 loads.
            Assert.Equal(1, Game.Count(Game.Output, "[ads] interstitial ca-app-pub-0000000000000000/0000000000 requested"));
            EndLevel();
            Player.Run(3.1f);
            Assert.Equal(1, Game.Count(Game.Output, "interstitial ca-app-pub-0000000000000000/0000000000 shown"));
            // Retry is tapped after the ad has been shown. The next request appears between 4.5
            // and 5.5 s later, which gives 2.
            Game.Tap(End + "/chongxin");
            Player.Run(4.5f);
            Assert.Equal(1, Game.Count(Game.Output, "interstitial ca-app-pub-0000000000000000/0000000000 requested"));
            Player.Run(1);
            Assert.Equal(2, Game.Count(Game.Output, "interstitial ca-app-pub-0000000000000000/0000000000 requested"));

            // With the ad destroyed, the next game over shows nothing new and the count of shown
            // ads stays 1, yet a third request is printed.
            admobguanggao.shili.interstitial.Destroy();
            EndLevel();
            Player.Run(3.1f);
            Assert.Equal(1, Game.Count(Game.Output, "interstitial ca-app-pub-0000000000000000/0000000000 shown"));
            Assert.Equal(3, Game.Count(Game.Output, "interstitial ca-app-pub-0000000000000000/0000000000 requested"));
        }
    }
}
