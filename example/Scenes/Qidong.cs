/*
 * Builds the first scene. A root object "tongji" holds the tongji, yy and admobguanggao
 * components. Four child AudioSources at fixed volumes are handed to yy. The scene also has a
 * loading bar on its own canvas with a "0%" label and a Slider for kaishijindutiao.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>The first scene: the object kept across scenes (tongji, yy, admobguanggao) and the loading bar.</summary>
    internal static class Qidong
    {
        /// <summary>
        /// Host registers and starts the scene under this one constant.
        /// </summary>
        internal const string Name = "qidong";

        internal static void Build()
        {
            GameObject keep = Ui.Obj("tongji", null);
            keep.AddComponent<tongji>();
            yy sound = keep.AddComponent<yy>();
            sound.benti = Source(keep, "benti", 0.5f);
            sound.yinxiao = Source(keep, "yinxiao", 0.13f);
            sound.yinxiaoso2 = Source(keep, "yinxiaoso2", 0.13f);
            sound.yinxiaoso3 = Source(keep, "yinxiaoso3", 0.19f);
            for (int i = 1; i <= 18; i++)
            {
                // yy needs public fields named yinxiao1 through yinxiao18. If one is missing,
                // GetField returns null and the call throws.
                typeof(yy).GetField("yinxiao" + i).SetValue(sound, new AudioClip("yinxiao" + i, 0.3f));
            }
            keep.AddComponent<admobguanggao>();

            GameObject bar = Ui.Obj("kaishijindutiao", Ui.Canvas(), 0, -400);
            kaishijindutiao loading = bar.AddComponent<kaishijindutiao>();
            loading.baifenbi = Ui.Label(bar, "baifenbi", "0%", 0, 40);
            loading.huakuai = Ui.Obj("huakuai", bar).AddComponent<Slider>();
        }

        private static AudioSource Source(GameObject keep, string name, float volume)
        {
            AudioSource source = Ui.Obj(name, keep).AddComponent<AudioSource>();
            source.volume = volume;
            return source;
        }
    }
}
