/*
 * Test helpers that start the example through Host, capture all console output, walk menus by
 * tapping button paths, and advance the clock through Player. The helpers work on static state:
 * the console writer, Player's clock and scene, and the game's singletons. For that reason the
 * assembly runs tests one at a time. Start must come first in a test, because it swaps in a fresh
 * writer, so Output and marks taken from Output.Length cover only the current test.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the game as a player would, through the example's scenes and typed commands.</summary>
    internal static class Game
    {
        private static StringWriter output = new StringWriter();

        internal static string Output => output.ToString();

        internal static void Start()
        {
            output = new StringWriter();
            Console.SetOut(output);
            Host.Start();
        }

        internal static void Menu()
        {
            Start();
            // Level builds on this, so the menu has to be the active scene before any tap is made.
            Player.Run(3);
            Assert.Equal("kaishi", Player.SceneName);
        }

        /// <summary>Plays from the menu into level 1 at "jiandan", "yiban" or "kunnan".</summary>
        internal static void Level(string difficulty = "jiandan")
        {
            Menu();
            Tap("huabu/uikongzhi/kaishi");
            Tap("huabu/uikongzhi/nanduxuanze/" + difficulty);
            // The difficulty tap first switches to guankaguodu, as LevelTests asserts; 3.5 seconds
            // covers that step before scene 1 is checked.
            Player.Run(3.5f);
            Assert.Equal("1", Player.SceneName);
        }

        internal static void Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                // Every command has to be accepted, or the test fails at that command.
                Assert.True(Host.Command(command));
            }
        }

        internal static void Tap(string path) => Assert.True(Host.Tap(path), "no button at " + path);

        internal static GameObject Find(string path) => Host.Find(path);

        /// <summary>
        /// Throws NullReferenceException when nothing is found at the path, rather than returning a
        /// default.
        /// </summary>
        internal static T Get<T>(string path) => Find(path).GetComponent<T>();

        internal static string Text(string path) => Get<UnityEngine.UI.Text>(path).text;

        internal static bool Shown(string path) => Find(path) != null;

        /// <summary>Output printed since the mark.</summary>
        internal static string Since(int mark) => Output.Substring(mark);

        /// <summary>
        /// Counts lines, not occurrences: a line that holds part twice counts once, and the last
        /// line needs no trailing newline.
        /// </summary>
        internal static int Count(string text, string part) => text.Split('\n').Count(l => l.Contains(part));

        /// <summary>Places a clone of a prefab under a parent at a world position, as the scripts instantiate them.</summary>
        internal static GameObject Spawn(GameObject prefab, string parent, float x, float y)
        {
            GameObject clone = UnityEngine.Object.Instantiate(prefab, Find(parent).transform);
            // This is set after parenting, so the stub Transform stores world minus parent
            // position as the local position, and the clone ends at (x, y) whatever the parent's
            // offset.
            clone.transform.position = new Vector3(x, y, 0);
            return clone;
        }

        /// <summary>Runs that many seconds, removing the spawner's monsters (bosses and those spared aside) each second so that none ends the level.</summary>
        internal static void Survive(float seconds, params GameObject[] spare)
        {
            // Runs in steps of at most one second, so 2.5 gives 1, 1 and 0.5. The 0.001 margin
            // keeps float rounding from adding a near-zero last step. Clearing happens before each
            // step, so monsters spawned during the last step are still there on return.
            for (float left = seconds; left > 0.001f; left -= 1)
            {
                foreach (guaishou monster in Monsters())
                {
                    if (monster.GetComponent<boss1>() == null && monster.GetComponent<boss2>() == null && Array.IndexOf(spare, monster.gameObject) < 0)
                    {
                        UnityEngine.Object.Destroy(monster.gameObject);
                    }
                }
                Player.Run(Math.Min(1, left));
            }
        }

        internal static guaishou[] Monsters()
        {
            // Throws once the spawner object is gone, as it is after game over.
            Transform spawner = Find("huabu/shengchengdianzuobiaogongyong").transform;
            return Under(spawner).Select(t => t.GetComponent<guaishou>()).Where(g => g != null).ToArray();
        }

        /// <summary>
        /// Depth-first, with each child yielded before its own subtree, so monsters nested below a
        /// spawn point are found too.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Transform> Under(Transform t)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                yield return t.GetChild(i);
                foreach (Transform below in Under(t.GetChild(i)))
                {
                    yield return below;
                }
            }
        }
    }
}
