/*
 * Builds the menu scene on one canvas. It has seven title labels, a row of menu buttons wired to
 * uikongzhi, and five windows that start hidden under the menu: difficulty, equipment, guide, shop
 * and leaderboard. Each window is built by its own helper and then stored on a uikongzhi field,
 * and each close button calls uikongzhi or the window's own script. The shop is built after the
 * equipment window, because it reaches into that window's tree for the coin Text and shares it.
 */
using Store;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>The menu: title letters, the menu buttons and five hidden windows.</summary>
    internal static class Kaishi
    {
        internal static void Build()
        {
            GameObject huabu = Ui.Canvas();
            GameObject title = Ui.Obj("kaishitexiao", huabu, 0, 400);
            for (int i = 1; i <= 7; i++)
            {
                // Labels are spaced 60 apart by x = -240 + 60 * i, from -180 for i = 1 to 180 for
                // i = 7. All start inactive, presumably for kaishitexiao.
                Ui.Label(title, i.ToString(), "字" + i, -240 + 60 * i, 0, false);
            }
            title.AddComponent<kaishitexiao>();

            GameObject menu = Ui.Obj("uikongzhi", huabu);
            uikongzhi ui = menu.AddComponent<uikongzhi>();
            Ui.Press(menu, "yinxiao", ui.jingyin, 300, 580);
            Ui.Press(menu, "kaishi", ui.kaishiyouxi, 0, 100);
            Ui.Press(menu, "zhuangbei", ui.zhuangbeipeizhi, 0, 0);
            Ui.Press(menu, "tujian", ui.guaishoutuce, 0, -100);
            Ui.Press(menu, "shangdian", ui.gouwuche, 0, -200);
            Ui.Press(menu, "paihangbang", ui.paihangbang, 0, -300);

            GameObject difficulty = Ui.Obj("nanduxuanze", menu, 0, 0, false);
            nanduxuanze choose = difficulty.AddComponent<nanduxuanze>();
            Ui.Press(difficulty, "jiandan", choose.jiandan, 0, 150);
            Ui.Press(difficulty, "yiban", choose.yiban, 0, 0);
            Ui.Press(difficulty, "kunnan", choose.kunnan, 0, -150);
            // The difficulty window's close button calls uikongzhi, not nanduxuanze.
            Ui.Press(difficulty, "guanbi", ui.guanbixuanzenandu, 250, 300);
            ui.xuanzenanduchuangkou = difficulty;

            GameObject equipment = Equipment(menu, ui);
            ui.zhuangbeipeizhichuangkou = equipment;
            ui.guaishoutucechuangkou = Guide(menu, ui);
            // The coin Text is reached through the names Equipment gave it: beijing, then
            // guaishoubi, then 1. Renaming any of them makes a Find return null and this line
            // throw.
            ui.gouwuchechuangkouchuangkou = Shop(menu, ui, equipment.transform.Find("beijing").Find("guaishoubi").Find("1").GetComponent<Text>());
            ui.paihangbangchuangkou = Leaderboard(menu);
        }

        private static GameObject Equipment(GameObject menu, uikongzhi ui)
        {
            GameObject window = Ui.Obj("zhuangbeipeizhi", menu, 0, 0, false);
            zhuangbeipeizhi equipment = window.AddComponent<zhuangbeipeizhi>();
            GameObject back = Ui.Obj("beijing", window);
            GameObject weapons = Ui.Obj("1", back);
            // Page 1 (upgrades) starts shown and page 2 (purchases) starts hidden.
            GameObject items = Ui.Obj("2", back, 0, 0, false);
            for (int i = 1; i <= 5; i++)
            {
                // Rows step down by 120 from y 240 for i = 1 to y -240 for i = 5. Page 1 and page
                // 2 use the same row positions.
                GameObject weapon = Ui.Obj("shengjizhuangbei" + i, weapons, 0, 360 - 120 * i);
                Ui.Picture(weapon, "xx1", -100, 0);
                Ui.Label(weapon, "jiage", "", 100, 0);
                shengjizhuangbei upgrade = weapon.AddComponent<shengjizhuangbei>();
                upgrade.bianhao = i;
                Ui.Press(weapon, "shengji", upgrade.shengji, 220, 0);

                GameObject item = Ui.Obj("goumainengliang" + i, items, 0, 360 - 120 * i);
                item.AddComponent<Image>();
                goumainengliang buy = item.AddComponent<goumainengliang>();
                buy.bianhao = i;
                item.AddComponent<Button>().onClick.AddListener(buy.goumai);
                Ui.Label(item, "shuliang", "", 150, 0);
            }
            Ui.Label(Ui.Obj("guaishoubi", back, 0, 420), "1", "0");

            // The bugou panel starts hidden and has its own ad and close buttons, both wired to
            // zhuangbeipeizhi.
            GameObject notEnough = Ui.Obj("bugou", window, 0, 0, false);
            Ui.Label(notEnough, "wenzi", "怪兽币不够！", 0, 60);
            equipment.guanggaoanniu = Ui.Press(notEnough, "guanggao", equipment.dianjiguanggao, 0, 0).gameObject;
            Ui.Press(notEnough, "guanbi", equipment.guanbijinbibugou, 0, -80);

            equipment.yeshutext = Ui.Label(window, "yeshu", "1", 0, -420);
            Ui.Press(window, "zuofanye", equipment.zuofanye, -150, -420);
            Ui.Press(window, "youfanye", equipment.youfanye, 150, -420);
            Ui.Press(window, "guanbi", ui.guanbipeizhizhuangbei, 300, 500);
            return window;
        }

        private static GameObject Guide(GameObject menu, uikongzhi ui)
        {
            GameObject window = Ui.Obj("guaishoutuce", menu, 0, 0, false);
            guaishoutuce guide = window.AddComponent<guaishoutuce>();
            GameObject back = Ui.Obj("beijing", window);
            for (int i = 1; i <= 3; i++)
            {
                // Only picture 1 starts active; pictures 2 and 3 are hidden.
                Ui.Picture(back, i.ToString(), 0, 0, i == 1);
            }
            guide.yeshutext = Ui.Label(window, "yeshu", "1", 0, -420);
            Ui.Press(window, "zuofanye", guide.zuofanye, -150, -420);
            Ui.Press(window, "youfanye", guide.youfanye, 150, -420);
            Ui.Press(window, "guanbi", ui.guanbiguaishoutuce, 300, 500);
            return window;
        }

        private static GameObject Shop(GameObject menu, uikongzhi ui, Text equipmentCoins)
        {
            GameObject window = Ui.Obj("gouwuchechuangkou", menu, 0, 0, false);
            gouwuchechuangkou shop = window.AddComponent<gouwuchechuangkou>();
            shop.guaishoubi = Ui.Label(window, "guaishoubi", "0", 0, 420);
            // The shop keeps the equipment window's coin Text as well as its own.
            shop.shengjichuangkoujinbi = equipmentCoins;
            (string product, UnityEngine.Events.UnityAction paid)[] packs =
            {
                ("guaishoubi10000", shop.goumaidaojuchenggong1),
                ("guaishoubi20000", shop.goumaidaojuchenggong2),
                ("guaishoubi30000", shop.goumaidaojuchenggong3),
            };
            for (int i = 0; i < packs.Length; i++)
            {
                (string product, UnityEngine.Events.UnityAction paid) = packs[i];
                // Packs are placed at y 200, 50 and -100. Each button calls shaohoudakai first,
                // then the store purchase, in the order the listeners are added.
                Button pack = Ui.Press(window, "bao" + (i + 1), shop.shaohoudakai, 0, 200 - 150 * i);
                // product and paid are declared inside the loop, so each lambda captures its own
                // pack. Success calls that pack's method and failure calls goumaishibai.
                pack.onClick.AddListener(() => AppStore.Buy(product, () => paid(), shop.goumaishibai));
            }
            shop.shaohouchuangkou = Ui.Obj("shaohouchuangkou", window, 0, 0, false);
            shop.shouhouwenzi = Ui.Label(shop.shaohouchuangkou, "wenzi", "");
            Ui.Press(window, "guanbi", ui.guanbigouwuche, 300, 500);
            return window;
        }

        private static GameObject Leaderboard(GameObject menu)
        {
            GameObject window = Ui.Obj("paihangbangchuangkou", menu, 0, 0, false);
            paihangbangchuangkou board = window.AddComponent<paihangbangchuangkou>();
            board.jiandan = Ui.Label(window, "jiandan", "", 0, 100);
            board.yiban = Ui.Label(window, "yiban", "", 0, 0);
            board.kunnan = Ui.Label(window, "kunnan", "", 0, -100);
            Ui.Press(window, "guanbi", board.guanbi, 300, 500);
            return window;
        }
    }
}
