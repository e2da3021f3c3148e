/*
 * Drives the game from typed text lines. Start registers four scene builders with Player under
 * their names, then starts the first one. Command then parses each line and either prints the
 * screen, taps a button, advances time or holds a point. Screen and Tap both walk the live object
 * tree from Player.Roots and address objects by names joined with '/' from a root. Both skip an
 * inactive object together with everything below it, so a hidden panel's buttons can't be listed
 * or tapped until something activates it.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>The host's part: registers the scenes, starts the game and carries out typed commands.</summary>
    public static class Host
    {
        public static void Start()
        {
            // Clears every stored PlayerPrefs value before any scene is built, so each run begins
            // with empty saved state.
            PlayerPrefs.DeleteAll();
            Player.AddScene(Qidong.Name, Qidong.Build);
            Player.AddScene("kaishi", Kaishi.Build);
            Player.AddScene("guankaguodu", Guankaguodu.Build);
            Player.AddScene("1", Guanka1.Build);
            // Starts the scene by the same constant it was registered under, so the two names
            // can't drift apart.
            Player.Start(Qidong.Name);
        }

        /// <summary>Carries out one typed command; false once the player quits.</summary>
        public static bool Command(string line)
        {
            // Runs of spaces collapse, so "  tap   huabu/x " gives exactly two words. Tabs are not
            // separators and stay inside a word.
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                // A blank line does nothing but still returns true, so the read loop keeps going.
                return true;
            }
            // Each case needs its exact word count, and every number in it must parse. Anything
            // else, such as "wait" alone, "wait abc" or "hold 1 2", falls through to the usage
            // line.
            switch (words[0])
            {
                case "screen" when words.Length == 1:
                    Console.Write(Screen());
                    return true;
                case "tap" when words.Length == 2:
                    Tap(words[1]);
                    return true;
                case "wait" when words.Length == 2 && TryNumber(words[1], out float seconds):
                    Player.Run(seconds);
                    return true;
                case "hold" when words.Length == 4 && TryNumber(words[1], out float x) && TryNumber(words[2], out float y) && TryNumber(words[3], out float held):
                    Player.Hold(new Vector2(x, y), held);
                    return true;
                case "quit" when words.Length == 1:
                    // Only quit returns false, which is what ends the read loop.
                    return false;
            }
            Console.WriteLine("commands: screen | tap PATH | wait SECONDS | hold X Y SECONDS | quit");
            return true;
        }

        /// <summary>The scene's name, each active Text (path: text), Button (path), monster (path at screen X,Y) and Image with a sprite (path: sprite).</summary>
        public static string Screen()
        {
            StringBuilder screen = new StringBuilder("scene " + Player.SceneName + "\n");
            foreach (GameObject root in Player.Roots)
            {
                // The root's own name starts each path, which is the same form Find splits on '/'.
                List(root.transform, root.name, screen);
            }
            return screen.ToString();
        }

        private static void List(Transform t, string path, StringBuilder screen)
        {
            // Returning here drops the whole subtree, so children are left out even if they are
            // active themselves.
            if (!t.gameObject.activeSelf)
            {
                return;
            }
            Text text = t.GetComponent<Text>();
            if (text != null)
            {
                screen.Append("  text ").Append(path).Append(": ").Append(text.text).Append('\n');
            }
            if (t.GetComponent<Button>() != null)
            {
                screen.Append("  button ").Append(path).Append('\n');
            }
            // Positions are shifted by half the screen size, so a monster at world (0, 600) on a
            // 720 by 1280 screen prints as 360,1240. Math.Round sends exact halves to the even
            // neighbour.
            if (t.gameObject.tag == "guaishou")
            {
                Vector3 at = t.position;
                screen.Append("  monster ").Append(path).Append(" at ")
                    .Append((int)Math.Round(at.x + RectTransformUtility.ScreenWidth / 2)).Append(',')
                    .Append((int)Math.Round(at.y + RectTransformUtility.ScreenHeight / 2)).Append('\n');
            }
            Image image = t.GetComponent<Image>();
            if (image != null && image.sprite != null)
            {
                screen.Append("  image ").Append(path).Append(": ").Append(image.sprite.name).Append('\n');
            }
            // One object can print several lines, for example a button that also carries a Text
            // and a sprite Image.
            for (int i = 0; i < t.childCount; i++)
            {
                List(t.GetChild(i), path + "/" + t.GetChild(i).gameObject.name, screen);
            }
        }

        /// <summary>Taps the first active Button at the path, then runs one frame.</summary>
        public static bool Tap(string path)
        {
            Button button = Find(path)?.GetComponent<Button>();
            if (button == null)
            {
                Console.WriteLine("no active button at " + path);
                return false;
            }
            // A button that isn't interactable is still found and a frame still passes, but its
            // listeners aren't called and true is returned.
            if (button.interactable)
            {
                button.onClick.Invoke();
            }
            // Running one frame lets the changes made by the listeners take effect before the next
            // command reads the screen.
            Player.Frame();
            return true;
        }

        /// <summary>The first active object at the path (names from the root joined by '/') that holds a Button, else the first active one.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            // first is passed by ref through every root's search. It keeps the earliest full-path
            // match anywhere as the fallback for when no match holds a Button.
            GameObject first = null;
            foreach (GameObject root in Player.Roots)
            {
                GameObject found = Find(root.transform, names, 0, ref first);
                if (found != null)
                {
                    return found;
                }
            }
            return first;
        }

        private static GameObject Find(Transform t, string[] names, int depth, ref GameObject first)
        {
            // Names must match level by level, and a mismatch or an inactive object cuts off that
            // branch. For example, "huabu/guankaui/zanting" needs root huabu, then its child
            // guankaui, then that child's child zanting.
            if (t.gameObject.name != names[depth] || !t.gameObject.activeSelf)
            {
                return null;
            }
            if (depth == names.Length - 1)
            {
                // ??= keeps only the first full match, so later matches never overwrite the
                // fallback.
                first ??= t.gameObject;
                return t.GetComponent<Button>() != null ? t.gameObject : null;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                GameObject found = Find(t.GetChild(i), names, depth + 1, ref first);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// InvariantCulture makes "0.5" parse on any machine locale, while "0,5" is rejected and
        /// the command shows the usage line.
        /// </summary>
        private static bool TryNumber(string word, out float value) =>
            float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
