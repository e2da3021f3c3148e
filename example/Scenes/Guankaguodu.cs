/*
 * Builds the loading scene: a bar at y -400 on its own canvas, holding a "0%" label and a Slider,
 * both handed to jindutiao.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>The loading scene between the menu and the level.</summary>
    internal static class Guankaguodu
    {
        internal static void Build()
        {
            GameObject bar = Ui.Obj("jindutiao", Ui.Canvas(), 0, -400);
            jindutiao loading = bar.AddComponent<jindutiao>();
            loading.baifenbi = Ui.Label(bar, "baifenbi", "0%", 0, 40);
            loading.huakuai = Ui.Obj("huakuai", bar).AddComponent<Slider>();
        }
    }
}
