using System;
using System.Globalization;
using System.Text;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The host: starts the game at Start_scene and plays the player's part from typed lines,
    /// `tap NAME`, `back` and `wait SECONDS`, printing the screen after each.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            Application.persistentDataPath = args.Length > 0 ? args[0] : "save";
            Scenes.Register();
            Engine.LoadScene("Start_scene");
            Engine.Run(1f);
            PrintScreen();

            string line;
            while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                Console.WriteLine("> " + line.Trim());
                if (words[0] == "tap" && words.Length == 2)
                {
                    if (!Engine.Tap(words[1])) Console.WriteLine("(a tap does not reach " + words[1] + ")");
                    Engine.Run(1f);
                }
                else if (words[0] == "back" && words.Length == 1)
                {
                    Engine.PressBack();
                    Engine.Run(1f);
                }
                else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    Engine.Run(seconds);
                }
                else
                {
                    Console.WriteLine("(say: tap NAME, back, or wait SECONDS)");
                    continue;
                }
                if (!Engine.quitRequested) PrintScreen();
            }
        }

        static void PrintScreen()
        {
            Console.WriteLine("== " + SceneManager.GetActiveScene().name);
            foreach (Text text in Engine.VisibleTexts())
                if (text.text != "") Console.WriteLine(text.gameObject.name + ": " + text.text.Replace("\n", " / "));
            Console.WriteLine("tap: " + string.Join(" ", Engine.Tappable()));
        }
    }
}
