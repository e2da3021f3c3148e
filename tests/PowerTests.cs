/*
 * Exercises in-level orbs, item stock, note buttons and the bisha objects they create. It taps UI
 * paths, steps frames with Player and reads the shared singletons kongzhi.shili and tongji.shili.
 * Orbs come from two sources: DropOrb kills spawned monsters until one drops an orb, and item
 * stock on the daoju buttons turns into stored orbs. A selected orb either fires on a second tap
 * or loads into a note button, and a button whose five slots all match fires instead of loading.
 * Monsters are created with LevelTests.SpawnMonster, and the boss test drives the
 * shengchengdianzuobiaogongyong spawner and its boos child.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class PowerTests
    {
        private const string Orbs = "huabu/nengliangqiuweizhi";
        private const string Stored = "huabu/caiqiushengchengdian";
        private const string Spawner = "huabu/shengchengdianzuobiaogongyong";

        /// <summary>Kills low monsters until one drops an energy orb, then lets it start.</summary>
        private static nengliangqiu DropOrb()
        {
            // The child count taken before the loop detects the first new orb. At most 400
            // monsters are spawned, each given 99 damage through jianshengming.
            Transform orbs = Game.Find(Orbs).transform;
            int before = orbs.childCount;
            for (int i = 0; i < 400 && orbs.childCount == before; i++)
            {
                LevelTests.SpawnMonster(1, 0, 0).GetComponent<guaishou>().jianshengming(99);
            }
            // One frame lets the new orb start; the last child is the one just dropped.
            Player.Frame();
            return orbs.GetChild(orbs.childCount - 1).GetComponent<nengliangqiu>();
        }

        /// <summary>Items in stock as bought in the menu, then the level on "jiandan".</summary>
        private static void LevelWithItems(params int[] stock)
        {
            Game.Menu();
            for (int i = 1; i <= 5; i++)
            {
                // stock[0] goes to item 1 and so on, so five values are needed. Writing
                // tongji.shili.shuliang directly skips buying in the shop.
                tongji.shili.shuliang[i] = stock[i - 1];
            }
            Game.Tap("huabu/uikongzhi/kaishi");
            Game.Tap("huabu/uikongzhi/nanduxuanze/jiandan");
            // Runs 3.5 s of play so the level is under way before the test taps.
            Player.Run(3.5f);
        }

        private static void Fire(int type)
        {
            // The item tap makes a stored orb; the first tap on that orb selects it and the second
            // fires it.
            Game.Tap("huabu/daoju/daoju" + type);
            Game.Tap(Stored + "/" + type);
            Game.Tap(Stored + "/" + type);
        }

        /// <summary>
        /// Reads the anniu's public field tu1, tu2, … by reflection, so a slot number maps to the
        /// field name.
        /// </summary>
        private static Image Slot(int button, int slot) => Game.Get<anniu>("huabu/anniuzu/" + button).GetType()
            .GetField("tu" + slot).GetValue(Game.Get<anniu>("huabu/anniuzu/" + button)) as Image;

        [Fact]
        public void AnOrbDropsPulsesAndFiresItsSpecialOnTheSecondTap()
        {
            Game.Level();
            nengliangqiu orb = DropOrb();
            Assert.True(kongzhi.shili.xiaomieguaishougongyong >= 1);
            // suijishu = 1 fixes the orb's kind; this kind fires bisha1 with yinxiao8.
            orb.suijishu = 1;
            Player.Run(0.1f);
            // 0.1 s into the pulse, the scale is 0.8 and the alpha is 0.95.
            Assert.Equal(0.8f, orb.transform.localScale.x, 3);
            Assert.Equal(0.95f, orb.GetComponent<Image>().color.a, 3);

            // The first tap selects the orb: state 1 and yinxiao13.
            Game.Tap(Orbs + "/nengliangqiu(Clone)");
            Assert.Equal(1, kongzhi.shili.nengliangqiuzhuangtai);
            Assert.Contains("[sound] yinxiao13", Game.Output);
            // The second tap destroys the orb, sets the state back to 0 and spawns bisha1.
            Game.Tap(Orbs + "/nengliangqiu(Clone)");
            Assert.True(orb == null);
            Assert.Equal(0, kongzhi.shili.nengliangqiuzhuangtai);
            Assert.True(Game.Find("huabu/bisha/bisha1(Clone)") != null);
            Assert.Contains("[sound] yinxiao8", Game.Output);

            // An untouched orb still exists after 9 s and is gone by 10.1 s.
            nengliangqiu unused = DropOrb();
            Game.Survive(9);
            Assert.True(unused != null);
            Game.Survive(1.1f);
            Assert.True(unused == null);
        }

        [Fact]
        public void ASelectedOrbLoadsIntoANoteButtonWhichThenFiresItsTopSlot()
        {
            Game.Level();
            nengliangqiu orb = DropOrb();
            // Uses kind 4 (shown as huang) unless slot 1 already shows huang, in which case kind 1
            // (shown as hong).
            bool four = Slot(2, 1).sprite.name != "huang";
            orb.suijishu = four ? 4 : 1;
            Game.Tap(Orbs + "/nengliangqiu(Clone)");
            Game.Tap("huabu/anniuzu/2");
            Assert.True(orb == null);
            Assert.Equal(0, kongzhi.shili.nengliangqiuzhuangtai);
            Assert.True(Slot(2, 2).gameObject.activeSelf);
            Assert.Equal(four ? "huang" : "hong", Slot(2, 2).sprite.name);
            Assert.Contains("[sound] yinxiao14", Game.Output);

            HashSet<string> played = new HashSet<string>();
            // Names are gathered over 130 frames, so a note spawned in any of those frames is
            // counted.
            for (int frame = 0; frame < 130; frame++)
            {
                Player.Frame();
                played.UnionWith(Game.Under(Game.Find("huabu/anniuzu/2/shengchengdian").transform).Select(t => t.gameObject.name));
            }
            Assert.Contains(four ? "yinfu4(Clone)" : "yinfu(Clone)", played);

            // Tapping the loaded button fires its top slot: slot 2 hides, and the matching bisha
            // and sound appear.
            Game.Tap("huabu/anniuzu/2");
            Assert.False(Slot(2, 2).gameObject.activeSelf);
            Assert.True(Game.Find(four ? "huabu/bisha/bisha4(Clone)" : "huabu/bisha/bisha1(Clone)") != null);
            Assert.Contains(four ? "[sound] yinxiao7" : "[sound] yinxiao8", Game.Output);
        }

        [Fact]
        public void ItemsBecomeStoredOrbsThatSelectFireAndLoadUntilNoneAreLeft()
        {
            Game.Menu();
            // 1000 covers both purchases, as the stock of 2 below shows.
            PlayerPrefs.SetInt("jinbi", 1000);
            Game.Tap("huabu/uikongzhi/zhuangbei");
            Game.Tap("huabu/uikongzhi/zhuangbeipeizhi/youfanye");
            Game.Tap("huabu/uikongzhi/zhuangbeipeizhi/beijing/2/goumainengliang2");
            Game.Tap("huabu/uikongzhi/zhuangbeipeizhi/beijing/2/goumainengliang2");
            Game.Tap("huabu/uikongzhi/zhuangbeipeizhi/guanbi");
            Game.Tap("huabu/uikongzhi/kaishi");
            Game.Tap("huabu/uikongzhi/nanduxuanze/jiandan");
            Player.Run(3.5f);

            Assert.Equal("2", Game.Text("huabu/daoju/daoju2/Text"));
            // Each tap moves one unit from item stock to the stored orb, and shuliang2 in
            // PlayerPrefs reaches 0.
            Game.Tap("huabu/daoju/daoju2");
            Assert.Equal("1", Game.Text("huabu/daoju/daoju2/Text"));
            Assert.Equal("1", Game.Text(Stored + "/2/Text"));
            Game.Tap("huabu/daoju/daoju2");
            Assert.Equal("2", Game.Text(Stored + "/2/Text"));
            Assert.Equal(0, PlayerPrefs.GetInt("shuliang2"));
            int mark = Game.Output.Length;
            // With no stock left, the tap plays yinxiao17 instead of yinxiao16, and the stored
            // count stays 2.
            Game.Tap("huabu/daoju/daoju2");
            Assert.Contains("[sound] yinxiao17", Game.Since(mark));
            Assert.DoesNotContain("[sound] yinxiao16", Game.Since(mark));
            Assert.Equal("2", Game.Text(Stored + "/2/Text"));

            // Selecting sets nengliangqiuzhuangtai2 to 2 and the image to full alpha.
            Game.Tap(Stored + "/2");
            Assert.Equal(2, kongzhi.shili.nengliangqiuzhuangtai2);
            Assert.Equal(1f, Game.Get<Image>(Stored + "/2").color.a);
            // The second tap fires one orb, leaving 1, and the wuxianpugb gauge shows within 0.2
            // s.
            Game.Tap(Stored + "/2");
            Assert.Equal(0, kongzhi.shili.nengliangqiuzhuangtai2);
            Assert.Equal("1", Game.Text(Stored + "/2/Text"));
            Player.Run(0.2f);
            Assert.True(Game.Shown("huabu/bisha/wuxianpugb"));

            // Loading the last stored orb into button 4 puts lan in slot 2, hides the stored
            // button and resets the state.
            Game.Tap(Stored + "/2");
            Game.Tap("huabu/anniuzu/4");
            Assert.Equal("lan", Slot(4, 2).sprite.name);
            Assert.False(Game.Shown(Stored + "/2"));
            Assert.Equal(0, kongzhi.shili.nengliangqiuzhuangtai2);
        }

        [Fact]
        public void AFullButtonReplacesADifferentSlotOrFiresWhenAllMatch()
        {
            // One of item 1 and six of item 3.
            LevelWithItems(1, 0, 6, 0, 0);
            // With nothing selected, tapping button 1 leaves slot 1 hidden.
            Game.Tap("huabu/anniuzu/1");
            Assert.False(Slot(1, 1).gameObject.activeSelf);
            // Five loads of item 3 fill slots 1 to 5 with zi.
            for (int i = 0; i < 5; i++)
            {
                Game.Tap("huabu/daoju/daoju3");
                Game.Tap(Stored + "/3");
                Game.Tap("huabu/anniuzu/1");
            }
            Assert.All(Enumerable.Range(1, 5), s => Assert.Equal("zi", Slot(1, s).sprite.name));
            // Counts bisha3 before a sixth zi, which fires instead of loading because all five
            // slots match.
            int bursts = Game.Under(Game.Find("huabu/bisha").transform).Count(t => t.gameObject.name == "bisha3(Clone)");

            Game.Tap("huabu/daoju/daoju3");
            Game.Tap(Stored + "/3");
            Game.Tap("huabu/anniuzu/1");
            Assert.Equal(bursts + 1, Game.Under(Game.Find("huabu/bisha").transform).Count(t => t.gameObject.name == "bisha3(Clone)"));

            // Loading a different kind into the full button replaces slot 1 with hong and keeps zi
            // in slot 2.
            Game.Tap("huabu/daoju/daoju1");
            Game.Tap(Stored + "/1");
            Game.Tap("huabu/anniuzu/1");
            Assert.Equal("hong", Slot(1, 1).sprite.name);
            Assert.Equal("zi", Slot(1, 2).sprite.name);
        }

        [Fact]
        public void RowsOfSmallNotesAndBurstsHitMonsters()
        {
            LevelWithItems(1, 0, 1, 0, 0);
            // Fire(1) plays yinxiao8; after 0.5 s, bisha1 has at least five children.
            Fire(1);
            Assert.Contains("[sound] yinxiao8", Game.Output);
            Player.Run(0.5f);
            Assert.True(Game.Find("huabu/bisha/bisha1(Clone)").transform.childCount >= 5);
            // A monster with 20 health at (-288, -300) loses health within 1 s, and bisha1 is gone
            // 2 s later.
            GameObject high = LevelTests.SpawnMonster(1, -288, -300, 20);
            Game.Survive(1, high);
            Assert.True(high.GetComponent<guaishou>().shengming < 20);
            Game.Survive(2);
            Assert.Null(Game.Find("huabu/bisha/bisha1(Clone)"));

            GameObject middle = LevelTests.SpawnMonster(1, 150, -100, 20);
            // Fire(3) plays yinxiao11, hurts the monster at (150, -100), and its bisha31 child
            // grows past scale 1.
            Fire(3);
            Assert.Contains("[sound] yinxiao11", Game.Output);
            Game.Survive(1, middle);
            Assert.True(middle.GetComponent<guaishou>().shengming < 20);
            Assert.True(Game.Find("huabu/bisha/bisha3(Clone)/bisha31(Clone)").transform.localScale.x > 1);
        }

        [Fact]
        public void TheGaugeFillsAndWipesMonstersAtAFifthEach()
        {
            LevelWithItems(0, 1, 0, 0, 0);
            // Fire(2) plays yinxiao9, and after 3 s the wuxianpugb gauge is full.
            Fire(2);
            Assert.Contains("[sound] yinxiao9", Game.Output);
            Game.Survive(3);
            Image gauge = Game.Get<Image>("huabu/bisha/wuxianpugb");
            Assert.Equal(1f, gauge.fillAmount);
            // A 50-health monster is removed within two frames, and the gauge drops by about a
            // fifth, to between 0.79 and 0.86.
            GameObject monster = LevelTests.SpawnMonster(1, -144, -300, 50);
            Player.Frame();
            Player.Frame();
            Assert.True(monster == null);
            Assert.InRange(gauge.fillAmount, 0.79f, 0.86f);
        }

        [Fact]
        public void TheSpinnerTakesSixAndTheBlockerStopsOrRemovesBossMinions()
        {
            LevelWithItems(0, 0, 0, 1, 1);
            GameObject target = LevelTests.SpawnMonster(1, 50, -370, 20);
            // Fire(4) plays yinxiao7; within 0.5 s the target goes from 20 to 14, six damage.
            Fire(4);
            Assert.Contains("[sound] yinxiao7", Game.Output);
            Game.Survive(0.5f, target);
            Assert.Equal(14, target.GetComponent<guaishou>().shengming);
            Game.Survive(3);
            Assert.Null(Game.Find("huabu/bisha/bisha4(Clone)"));

            // Three minion prefabs held by boss1 are spawned under the boss's minion parent.
            boos summoner = Game.Get<boos>(Spawner + "/shengchengboos");
            boss1 prefab = summoner.boos1GB.GetComponent<boss1>();
            GameObject dodger = Game.Spawn(prefab.dashuiniu, Spawner + "/shengchengboos/xiaoguaishoufuwuti", -200, -250);
            GameObject snake = Game.Spawn(prefab.panpanlong, Spawner + "/shengchengboos/xiaoguaishoufuwuti", 0, 0);
            GameObject frozen = Game.Spawn(prefab.xiaojingang, Spawner + "/shengchengboos/xiaoguaishoufuwuti", 200, -250);
            Player.Frame();
            // xiaojingang is set to 3 health and is back at 60 after 0.1 s.
            frozen.GetComponent<guaishou>().shengming = 3;
            Player.Run(0.1f);
            Assert.Equal(60, frozen.GetComponent<guaishou>().shengming);
            // Fire(5) plays yinxiao10. Within 0.1 s it removes dashuiniu and xiaojingang but
            // leaves panpanlong.
            Fire(5);
            Assert.Contains("[sound] yinxiao10", Game.Output);
            Player.Run(0.1f);
            Assert.True(dodger == null);
            Assert.True(frozen == null);
            Assert.True(snake != null);
            // Moving bisha5 onto panpanlong sets its n to 4 within one frame; bisha5 is gone
            // within 3 s.
            Game.Find("huabu/bisha/bisha5(Clone)").transform.position = snake.transform.position;
            Player.Frame();
            Assert.Equal(4, snake.GetComponent<xiaoguaishou7>().n);
            Game.Survive(3, snake);
            Assert.Null(Game.Find("huabu/bisha/bisha5(Clone)"));
        }

        [Fact]
        public void AHeldFingerDrawsShrinkingNotesAtThePointer()
        {
            Game.Level();
            Transform drawn = Game.Find("huabu/shouhua").transform;
            HashSet<Transform> notes = new HashSet<Transform>();
            bool atPointer = false;
            for (int frame = 0; frame < 25; frame++)
            {
                // Each of 25 frames holds the pointer at (360, 900) for one frame step. This draws
                // 4 or 5 distinct notes, one at world (0, 260) and at least one scaled below 1.
                Player.Hold(new Vector2(360, 900), Player.FrameStep);
                foreach (Transform note in Game.Under(drawn))
                {
                    notes.Add(note);
                    atPointer |= Near(note.position.x, 0) && Near(note.position.y, 260);
                }
            }
            Assert.InRange(notes.Count, 4, 5);
            Assert.True(atPointer);
            Assert.Contains(notes, n => n != null && n.localScale.x < 1);
            // All drawn notes are gone 0.4 s after the last hold.
            Player.Run(0.4f);
            Assert.Equal(0, drawn.childCount);
        }

        /// <summary>
        /// Position tolerance of 0.01.
        /// </summary>
        private static bool Near(float a, float b) => System.Math.Abs(a - b) < 0.01f;

        [Fact]
        public void ABossStopsTheSpawnsSummonsDiesUnderFiveHundredAndSpawnsResume()
        {
            Game.Level("kunnan");
            shengchengdianzuobiaogongyong spawner = Game.Get<shengchengdianzuobiaogongyong>(Spawner);
            // All fifty points run from the refresh at 20 s; the one at 40 s finds them all.
            spawner.i = 50;
            // A monster counts as point-spawned when its grandparent is the spawner and its parent
            // is not shengchengboos.
            bool fromPoints(guaishou m) => m.transform.parent.parent == spawner.transform && m.transform.parent.name != "shengchengboos";
            Transform minions = Game.Find(Spawner + "/shengchengboos/xiaoguaishoufuwuti").transform;
            float start = Time.time;
            // Steps 1 s at a time until the first minion appears, capped at 101 s; the boss must
            // arrive between 49 and 101 s.
            while (minions.childCount == 0 && Time.time - start < 101)
            {
                Game.Survive(1);
            }
            Assert.InRange(Time.time - start, 49, 101);
            Assert.True(spawner.booscunzai);
            // The first child under the minion parent is the boss, with more than 500 health;
            // shuaguaijianshi is 1.
            guaishou boss = minions.GetChild(0).GetComponent<guaishou>();
            Assert.True(boss.shengming > 500);
            Assert.Equal(1, Game.Get<boos>(Spawner + "/shengchengboos").shuaguaijianshi);

            // Monsters outside the minion parent are destroyed, then up to 100 frames are allowed
            // for a second child to appear.
            foreach (guaishou early in Game.Monsters().Where(m => m.transform.parent != minions))
            {
                Object.Destroy(early.gameObject);
            }
            for (int frame = 0; frame < 100 && minions.childCount < 2; frame++)
            {
                Player.Frame();
            }
            Assert.True(minions.childCount > 1);
            Player.Run(1.5f);
            // After 1.5 s no point-spawned monster exists, nothing has thrown, and the boss moves
            // during the next 3 s.
            Assert.DoesNotContain(Game.Monsters(), fromPoints);
            Assert.DoesNotContain("[exception]", Game.Output);
            Vector3 at = boss.transform.localPosition;
            Game.Survive(3, boss.gameObject);
            Assert.NotEqual(at, boss.transform.localPosition);

            // Damage of health - 499 leaves exactly 499, under 500; for example 800 - 301 = 499.
            // Within 0.5 s siwangtexiao shows, yinxiao12 plays and booscunzai clears.
            boss.jianshengming((int)boss.shengming - 499);
            Game.Survive(0.5f, boss.gameObject);
            Assert.True(boss.transform.Find("siwangtexiao").gameObject.activeSelf);
            Assert.Contains("[sound] yinxiao12", Game.Output);
            Assert.False(spawner.booscunzai);
            // The boss is destroyed 0.3 s later, and point spawns return within 3.1 s.
            Game.Survive(0.3f);
            Assert.True(boss == null);
            Player.Run(3.1f);
            Assert.Contains(Game.Monsters(), fromPoints);

            boos summoner = Game.Get<boos>(Spawner + "/shengchengboos");
            // A direct shengchengboos(2) call with shuaguaijianshi at 10 must run for 1.1 s
            // without an exception.
            summoner.shuaguaijianshi = 10;
            summoner.shengchengboos(2);
            Game.Survive(1.1f);
            Assert.DoesNotContain("[exception]", Game.Output);
        }
    }
}
