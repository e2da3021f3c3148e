/*
 * Builds the level scene as a tree under one canvas and wires the created objects into the fields
 * of the level's scripts. The helpers make object templates through Player.Prefab (notes,
 * monsters, bosses, special rows) and hand the same instance to every script that needs it. For
 * example, one texiao effect reaches most note and special scripts, and one set of five monsters
 * serves all ten spawn points. Lanes gives the five shared column offsets that line up buttons,
 * spawn coordinates, special rows and boss minion points. Build's call order is also the order the
 * scripts are added, so the spawner's shared script comes near the end.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The level: note buttons along the bottom, monster spawn points along the top, specials,
    /// items, finger drawing and the pause and end panels. Scripts start in the order they are added.
    /// </summary>
    internal static class Guanka1
    {
        /// <summary>
        /// Five columns 144 apart and centred on 0. The outer ones at plus or minus 288 sit inside
        /// the side walls Build places at plus or minus 370.
        /// </summary>
        internal static readonly float[] Lanes = { -288, -144, 0, 144, 288 };

        internal static void Build()
        {
            GameObject huabu = Ui.Canvas();
            // A single effect template whose reference becomes the texiao field of most note,
            // special and drawing scripts below.
            GameObject texiao = Effect("texiao");

            GameObject control = Ui.Obj("kongzhi", huabu);
            kongzhi k = control.AddComponent<kongzhi>();
            k.xiaomieguaishouwenzi = Ui.Label(control, "xiaomieguaishou", "消灭怪兽 ：0", -200, 600);
            GameObject orb = Player.Prefab("nengliangqiu");
            orb.AddComponent<Image>();
            // The orb's click goes to its own nengliangqiu component's dianji. The template and an
            // empty placement transform are then handed to kongzhi.
            orb.AddComponent<Button>().onClick.AddListener(orb.AddComponent<nengliangqiu>().dianji);
            k.nengliangqiushili = orb;
            k.nengliangqiuweizhi = Ui.Obj("nengliangqiuweizhi", huabu).transform;

            // The special object and the spawner are made before Hud, because the end panel's
            // jieshu script keeps references to both.
            GameObject special = Specials(huabu, texiao);
            GameObject spawner = Ui.Obj("shengchengdianzuobiaogongyong", huabu, 0, 600);
            Hud(huabu, k, special, spawner);
            Items(huabu);
            Buttons(huabu, texiao);
            Spawner(spawner);

            GameObject finger = Ui.Obj("shubiaoshengchengyinfu", huabu);
            shubiaoshengchengyinfu drawing = finger.AddComponent<shubiaoshengchengyinfu>();
            drawing.huabu = huabu.GetComponent<Canvas>();
            // The hand-drawn note is a size-40 template with no power, so it gets no weili
            // component.
            drawing.shengchenyinfu = Note("shoudongyinfu", 40);
            drawing.shengchenyinfu.AddComponent<shoudongshengcheng>().texiao = texiao;
            drawing.shengchengdianyinfu = Ui.Obj("shouhua", huabu).transform;

            // Two side walls at x plus or minus 370, tagged "biankuang". Each is a 20 by 1280
            // trigger, so together they span the full screen height.
            foreach ((string name, float x) in new[] { ("zuobiankuang", -370f), ("youbiankuang", 370f) })
            {
                GameObject wall = Ui.Obj(name, huabu, x, 0);
                wall.tag = "biankuang";
                Ui.Box(wall, 20, 1280);
            }
            // A 720-wide trigger strip at y -630 that lies below the note buttons at y -520. It is
            // the only object in the scene given biankuangshaguaishou.
            GameObject bottom = Ui.Obj("biankuangshaguaishou", huabu, 0, -630);
            Ui.Box(bottom, 720, 20);
            bottom.AddComponent<biankuangshaguaishou>();
        }

        private static GameObject Effect(string name)
        {
            GameObject effect = Player.Prefab(name);
            effect.AddComponent<Image>();
            effect.AddComponent<texiaozijixiaohui>();
            return effect;
        }

        /// <summary>A note: tagged "yinfu", a trigger, with weili where its script reads it.</summary>
        private static GameObject Note(string name, float size, GameObject parent = null, int power = 0)
        {
            // With no parent the note is a Player.Prefab template; with a parent it is a plain
            // child created by Ui.Obj.
            GameObject note = parent == null ? Player.Prefab(name) : Ui.Obj(name, parent);
            note.tag = "yinfu";
            note.AddComponent<Image>();
            Ui.Box(note, size, size);
            // A power of 0 adds no weili component, which applies to baozha, yinfu5 and the
            // hand-drawn note.
            if (power > 0)
            {
                note.AddComponent<weili>().yinfuweili = power;
            }
            return note;
        }

        private static GameObject Specials(GameObject huabu, GameObject texiao)
        {
            GameObject special = Ui.Obj("bisha", huabu);
            bisha b = special.AddComponent<bisha>();

            GameObject rows = Player.Prefab("bisha1");
            // The row sits at y -420, and its five children take the Lanes offsets, giving one
            // spawn transform per column.
            rows.transform.localPosition = new Vector3(0, -420, 0);
            bisha1 row = rows.AddComponent<bisha1>();
            row.bisha1shengchengdian1 = Ui.Obj("1", rows, Lanes[0]).transform;
            row.bisha1shengchengdian2 = Ui.Obj("2", rows, Lanes[1]).transform;
            row.bisha1shengchengdian3 = Ui.Obj("3", rows, Lanes[2]).transform;
            row.bisha1shengchengdian4 = Ui.Obj("4", rows, Lanes[3]).transform;
            row.bisha1shengchengdian5 = Ui.Obj("5", rows, Lanes[4]).transform;
            row.xiaoyinfu = Player.Prefab("bisha1xiao");
            row.xiaoyinfu.AddComponent<Image>();
            Ui.Box(row.xiaoyinfu, 30, 30);
            row.xiaoyinfu.AddComponent<bisha1xiao>().texiao = texiao;
            b.bisha1 = rows;

            GameObject bursts = Player.Prefab("bisha3");
            bursts.AddComponent<Rigidbody2D>();
            GameObject burst = Player.Prefab("bisha31");
            bisha31 grow = burst.AddComponent<bisha31>();
            GameObject[] parts = new GameObject[5];
            (float x, float y)[] offsets = { (0, 0), (0, 150), (0, -150), (-150, 0), (150, 0) };
            for (int i = 0; i < 5; i++)
            {
                parts[i] = Ui.Picture(burst, "ziwuti" + (i + 1), offsets[i].x, offsets[i].y).gameObject;
                Ui.Box(parts[i], 100, 100);
            }
            (grow.ziwuti1, grow.ziwuti2, grow.ziwuti3, grow.ziwuti4, grow.ziwuti5) = (parts[0], parts[1], parts[2], parts[3], parts[4]);
            bursts.AddComponent<bisha3>().baozhatexiao = burst;
            b.bisha3 = bursts;

            GameObject spinner = Player.Prefab("bisha4");
            spinner.transform.localPosition = new Vector3(0, -420, 0);
            spinner.AddComponent<Image>();
            Ui.Box(spinner, 100, 100);
            spinner.AddComponent<bisha4>().texiao = texiao;
            b.bisha4 = spinner;

            GameObject blocker = Player.Prefab("bisha5");
            blocker.transform.localPosition = new Vector3(0, -250, 0);
            blocker.tag = "bisha5";
            blocker.AddComponent<Image>();
            // Unlike the other specials this is a solid 720 by 40 collider, not a trigger. It
            // spans the full width at y -250 and is tagged "bisha5".
            Ui.Box(blocker, 720, 40, false);
            blocker.AddComponent<bisha5>();
            b.bisha5 = blocker;

            GameObject gauge = Ui.Obj("wuxianpugb", special, 0, -300, false);
            // fillAmount starts at 0, so the gauge opens empty. It is an inactive child of the
            // special object at y -300.
            gauge.AddComponent<Image>().fillAmount = 0;
            gauge.AddComponent<wuxianpu>().texiao = texiao;
            Ui.Box(gauge, 720, 60);
            b.wuxianpugb = gauge;
            return special;
        }

        private static void Hud(GameObject huabu, kongzhi k, GameObject special, GameObject spawner)
        {
            GameObject hud = Ui.Obj("guankaui", huabu);
            guankaui g = hud.AddComponent<guankaui>();
            Ui.Press(hud, "zanting", g.dianjishezhi, 300, 600);
            Ui.Press(hud, "paihangbang", g.dakaipaihangbang, 200, 600);

            // shezhi starts hidden and holds the score labels plus continue, restart, back, sound
            // and two hint buttons.
            g.shezhi = Ui.Obj("shezhi", hud, 0, 0, false);
            g.zuigaofen = Ui.Label(g.shezhi, "zuigaofen", "", 0, 200);
            g.dangqianfen = Ui.Label(g.shezhi, "dangqianfen", "", 0, 120);
            Ui.Press(g.shezhi, "jixu", g.jixu, 0, 0);
            Ui.Press(g.shezhi, "chongxin", g.chongxin, 0, -100);
            Ui.Press(g.shezhi, "fanhui", g.fanhui, 0, -200);
            g.jingyinBT = Ui.Press(g.shezhi, "yinxiao", g.jingyin, 250, 300);
            Ui.Press(g.shezhi, "tishi", g.dakaitishi, -150, -300);
            Ui.Press(g.shezhi, "tishi2", g.dakaitishi2, 150, -300);

            // Each hint panel starts hidden and carries a text and its own close button that calls
            // a separate method on guankaui.
            g.tishi = Ui.Obj("tishi", hud, 0, 0, false);
            Ui.Label(g.tishi, "wenzi", "点一下能量球选中它，再点一下放出必杀；选中后点音符按钮，把它装进按钮");
            Ui.Press(g.tishi, "guanbi", g.guanbitishi, 300, 400);
            g.tishi2 = Ui.Obj("tishi2", hud, 0, 0, false);
            Ui.Label(g.tishi2, "wenzi", "左边的道具换成彩球；按住屏幕画出音符；怪兽碰到音符按钮就结束");
            Ui.Press(g.tishi2, "guanbi", g.guanbitishi2, 300, 400);

            // The end panel reuses the names chongxin, fanhui and paihangbang that also appear
            // under shezhi and the HUD. Host.Find tells them apart only by their parent names in
            // the path.
            GameObject end = Ui.Obj("jieshugb", hud, 0, 0, false);
            g.jieshugb = end;
            jieshu rows = end.AddComponent<jieshu>();
            // Every end-panel row is stored both on jieshu and on guankaui, so the two scripts
            // share the same objects. The title is the only row that starts active.
            rows.jieshubiaoti = g.jieshubiaoti = Ui.Label(end, "jieshubiaoti", "游戏结束", 0, 400).gameObject;
            rows.jieshudangqianfen = g.jieshudangqianfen = Ui.Label(end, "jieshudangqianfen", "", 0, 250, false).gameObject;
            rows.jieshuzuigaofen = g.jieshuzuigaofen = Ui.Label(end, "jieshuzuigaofen", "", 0, 170, false).gameObject;
            rows.jieshujiajinbi = g.jieshujiajinbi = Ui.Label(end, "jieshujiajinbi", "", 0, 90, false).gameObject;
            rows.jieshudangqianjinbi = g.jieshudangqianjinbi = Ui.Label(end, "jieshudangqianjinbi", "", 0, 10, false).gameObject;
            // The ad button's click goes to kongzhi, not to guankaui or jieshu, and kongzhi also
            // keeps the button.
            rows.guanggaoanniu = k.guanggaoanniu = Ui.Press(end, "guanggao", k.dianjiguanggao, 0, -80, false).gameObject;
            rows.anniu1 = Ui.Press(end, "chongxin", g.chongxin, 0, -180, false).gameObject;
            rows.anniu2 = Ui.Press(end, "fanhui", g.fanhui, 0, -280, false).gameObject;
            rows.anniu3 = Ui.Press(end, "paihangbang", g.dakaipaihangbang, 0, -380, false).gameObject;
            rows.guaishoushengchengdian = spawner;
            rows.bishagb = special;
        }

        private static void Items(GameObject huabu)
        {
            // Five stored slots at x 300 with y = 240 - 80 * i, running from 160 for slot 1 down
            // to -160 for slot 5. They start inactive and half-transparent, each with a "0" count
            // label.
            GameObject stored = Ui.Obj("caiqiushengchengdian", huabu, 300, 0);
            for (int i = 1; i <= 5; i++)
            {
                GameObject slot = Ui.Obj(i.ToString(), stored, 0, 240 - 80 * i, false);
                slot.AddComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                slot.AddComponent<Button>().onClick.AddListener(slot.AddComponent<caiqiuxiaohao>().xiaohaocaiqiu);
                Ui.Label(slot, "Text", "0");
            }
            stored.AddComponent<caiqiushengchengdian>();

            GameObject items = Ui.Obj("daoju", huabu, -300, 0);
            for (int i = 1; i <= 5; i++)
            {
                // The item column mirrors the slots at x -300 with the same y spacing but starts
                // active. bianhao is set before the click listener is attached.
                GameObject item = Ui.Obj("daoju" + i, items, 0, 240 - 80 * i);
                item.AddComponent<Image>();
                Ui.Label(item, "Text", "");
                caiqiukongzhi stock = item.AddComponent<caiqiukongzhi>();
                stock.bianhao = i;
                item.AddComponent<Button>().onClick.AddListener(stock.dianji);
            }
        }

        private static void Buttons(GameObject huabu, GameObject texiao)
        {
            // baozha is a 150-size note with no power that gets texiaozijixiaohui. The same object
            // fills both baozha and yinfubaozha on yinfu.
            GameObject baozha = Note("baozha", 150);
            baozha.AddComponent<texiaozijixiaohui>();
            GameObject note1 = Note("yinfu", 40, null, 1);
            yinfu n1 = note1.AddComponent<yinfu>();
            (n1.texiao, n1.baozha, n1.yinfubaozha) = (texiao, baozha, baozha);
            GameObject note2 = Note("yinfu2", 40, null, 1);
            note2.AddComponent<yinfu2>().texiao = texiao;
            GameObject note3 = Note("yinfu3", 40, null, 1);
            note3.AddComponent<yinfu3>().texiao = texiao;
            GameObject note4 = Player.Prefab("yinfu4");
            yinfu4 spread = note4.AddComponent<yinfu4>();
            // The three yinfu4 parts are children of the yinfu4 template rather than templates of
            // their own. Each has power 1 and yinfupengdaoguaishou.
            spread.yinfu41 = Note("yinfu41", 40, note4, 1);
            spread.yinfu42 = Note("yinfu42", 40, note4, 1);
            spread.yinfu43 = Note("yinfu43", 40, note4, 1);
            foreach (GameObject part in new[] { spread.yinfu41, spread.yinfu42, spread.yinfu43 })
            {
                part.AddComponent<yinfupengdaoguaishou>().texiao = texiao;
            }
            GameObject note5 = Note("yinfu5", 60);
            note5.AddComponent<yinfu5>().texiao = texiao;

            // The button row sits at y -520, and button i takes Lanes[i - 1]. All five buttons
            // share the same five note templates, but each button gets five new Sprite objects of
            // its own.
            GameObject group = Ui.Obj("anniuzu", huabu, 0, -520);
            for (int i = 1; i <= 5; i++)
            {
                GameObject button = Ui.Obj(i.ToString(), group, Lanes[i - 1]);
                button.AddComponent<Image>();
                Ui.Box(button, 120, 120);
                anniu a = button.AddComponent<anniu>();
                (a.tu1, a.tu2, a.tu3, a.tu4, a.tu5) = (Slot(button, 1), Slot(button, 2), Slot(button, 3), Slot(button, 4), Slot(button, 5));
                (a.hong, a.huang, a.lan, a.lv, a.zi) = (new Sprite("hong"), new Sprite("huang"), new Sprite("lan"), new Sprite("lv"), new Sprite("zi"));
                (a.yinfu, a.yinfu2, a.yinfu3, a.yinfu4, a.yinfu5) = (note1, note2, note3, note4, note5);
                a.shengchengdian = Ui.Obj("shengchengdian", button, 0, 100).transform;
                // A tap on any of the five buttons calls its own anniu's shengji.
                button.AddComponent<Button>().onClick.AddListener(a.shengji);
            }
            group.AddComponent<anniuzu>();
        }

        /// <summary>
        /// Slot i sits at y = -60 + 20 * i, so slots run from -40 to 40 at 20 apart. Each starts
        /// inactive.
        /// </summary>
        private static Image Slot(GameObject button, int i) => Ui.Picture(button, "tu" + i, 0, -60 + 20 * i, false);

        private static void Spawner(GameObject spawner)
        {
            // Each entry gives health, then lifetime, then the components added after guaishou.
            // guaishou2, for example, gets kongzhiguaishou followed by xiaoguaishou2.
            GameObject[] monsters =
            {
                Monster("guaishou1", 4, 120, m => m.AddComponent<kongzhiguaishou>()),
                Monster("guaishou2", 3, 120, m => m.AddComponent<kongzhiguaishou>(), m => m.AddComponent<xiaoguaishou2>()),
                Monster("guaishou3", 2, 30, m => m.AddComponent<xiaoguaishou6>()),
                Monster("guaishou4", 1, 30, m => m.AddComponent<xiaoguaishou8>()),
                Monster("guaishou5", 4, 30, m => m.AddComponent<xiaoguaishou9>()),
            };
            // Ten spawn points all sit at the spawner's origin. Each has five coordinate children
            // at the Lanes offsets and points to the same five monster templates.
            for (int i = 1; i <= 10; i++)
            {
                GameObject point = Ui.Obj(i.ToString(), spawner);
                Transform[] at = new Transform[5];
                for (int j = 0; j < 5; j++)
                {
                    at[j] = Ui.Obj("zuobiao" + (j + 1), point, Lanes[j]).transform;
                }
                shengchengdian s = point.AddComponent<shengchengdian>();
                (s.guaishou1, s.guaishou2, s.guaishou3, s.guaishou4, s.guaishou5) = (monsters[0], monsters[1], monsters[2], monsters[3], monsters[4]);
                (s.zuobiao1, s.zuobiao2, s.zuobiao3, s.zuobiao4, s.zuobiao5) = (at[0], at[1], at[2], at[3], at[4]);
            }

            GameObject panpanlong = Monster("xiaoguaishou7", 2, 30, m => m.AddComponent<xiaoguaishou7>());
            // Monster makes every collider a trigger. Here that is undone after creation, so
            // panpanlong and xiaojingang collide solidly.
            panpanlong.GetComponent<BoxCollider2D>().isTrigger = false;
            GameObject dashuiniu = Monster("xiaoguaishou5", 3, 120, m => m.AddComponent<kongzhiguaishou>(), m => m.AddComponent<xiaoguaishou5>());
            // dashuiniu's fuwuti is the Image on its own object, which Monster added.
            dashuiniu.GetComponent<xiaoguaishou5>().fuwuti = dashuiniu.GetComponent<Image>();
            GameObject xiaojingang = Monster("xiaoguaishou10", 5, 120, m => m.AddComponent<kongzhiguaishou>(), m => m.AddComponent<xiaoguaishou10>());
            xiaojingang.GetComponent<BoxCollider2D>().isTrigger = false;

            GameObject bossPoint = Ui.Obj("shengchengboos", spawner);
            boos b = bossPoint.AddComponent<boos>();
            // The boss point holds a placement transform at y -400 and five shuimudajun points at
            // the Lanes offsets.
            b.xiaoguaishoufuwutixuni = Ui.Obj("xiaoguaishoufuwuti", bossPoint, 0, -400).transform;
            (b.shuimudajun1, b.shuimudajun2, b.shuimudajun3, b.shuimudajun4, b.shuimudajun5) =
                (Point(bossPoint, 1), Point(bossPoint, 2), Point(bossPoint, 3), Point(bossPoint, 4), Point(bossPoint, 5));

            b.boos1GB = Boss("boss1", 8);
            boss1 first = b.boos1GB.AddComponent<boss1>();
            (first.xiaojingang, first.panpanlong, first.dashuiniu) = (xiaojingang, panpanlong, dashuiniu);
            // transform.Find depends on Boss having made a child named "siwangtexiao"; if that
            // name changed, Find would return null and this line would throw.
            first.siwangtexiao = b.boos1GB.transform.Find("siwangtexiao").gameObject;
            b.boos2GB = Boss("boss2", 4);
            boss2 second = b.boos2GB.AddComponent<boss2>();
            (second.xiaojingang, second.panpanlong) = (xiaojingang, panpanlong);
            second.siwangtexiao = b.boos2GB.transform.Find("siwangtexiao").gameObject;

            // The spawner's shared script is added only after all ten points and the boss point
            // exist under it.
            spawner.AddComponent<shengchengdianzuobiaogongyong>();
        }

        private static Transform Point(GameObject bossPoint, int i) => Ui.Obj("shuimudajun" + i, bossPoint, Lanes[i - 1]).transform;

        /// <summary>A monster: Image, a trigger tagged "guaishou", its health and lifetime, then its movers.</summary>
        private static GameObject Monster(string name, float health, int lifetime, params System.Action<GameObject>[] movers)
        {
            GameObject monster = Player.Prefab(name);
            monster.tag = "guaishou";
            monster.AddComponent<Image>();
            // Every monster starts as an 80 by 80 trigger; bosses and a few monsters change this
            // after creation.
            Ui.Box(monster, 80, 80);
            guaishou g = monster.AddComponent<guaishou>();
            g.shengming = health;
            g.xiaohuishijian = lifetime;
            // Movers run in the order given and after guaishou, so their components always come
            // later on the object.
            foreach (System.Action<GameObject> mover in movers)
            {
                mover(monster);
            }
            return monster;
        }

        /// <summary>A boss: health above 500, points "1".."n" for its minions and a hidden death effect.</summary>
        private static GameObject Boss(string name, int points)
        {
            // Bosses are monsters with health 530, lifetime 600 and no movers.
            GameObject boss = Monster(name, 530, 600);
            boss.transform.localPosition = new Vector3(0, 300, 0);
            // Resizing replaces the 80 by 80 box that Monster set.
            boss.GetComponent<BoxCollider2D>().size = new Vector2(200, 200);
            for (int i = 1; i <= points; i++)
            {
                // Points are spaced evenly around a radius-100 circle, starting a step past angle
                // 0. With 4 points, point 1 is at (0, 100) and point 4 comes back to angle 2π, at
                // about (100, 0).
                float angle = 2 * System.MathF.PI * i / points;
                Ui.Obj(i.ToString(), boss, 100 * System.MathF.Cos(angle), 100 * System.MathF.Sin(angle));
            }
            // The death effect starts inactive and is the child boss1 and boss2 look up by name.
            Ui.Picture(boss, "siwangtexiao", 0, 0, false);
            return boss;
        }
    }
}
