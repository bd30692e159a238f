// The start: builds the scene, runs the frames, and reads one typed command a line from standard input.
// After each command it runs a few frames and prints the lines of the screen that changed.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scene.Build();
        // Fifteen frames run before the first screen is printed, so the first printout shows the
        // scene after those frames.
        Host.Frames(Scene.FramesPerCommand);
        var screen = Scene.Screenshot();
        screen.ForEach(Console.WriteLine);
        string line;
        // The loop ends at the end of input, when ReadLine returns null, or on a line whose first
        // word is quit.
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // A blank or all-space line is skipped with no echo, no frames and no diff.
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            Console.WriteLine("> " + line.Trim());
            // Any command's error is printed and the loop goes on. When an exception has an inner
            // exception, that one is printed, which unwraps a method called by Press through
            // MethodInfo.Invoke. A failing command skips its frames but still gets a diff.
            try
            {
                // show prints the whole screen. Its continue skips the frames, the diff and the
                // update of screen, so the next diff still compares against the screen from before
                // show.
                if (words[0] == "show") { Scene.Screenshot().ForEach(Console.WriteLine); continue; }
                Run(words[0], words.Skip(1).ToArray());
                Host.Frames(Scene.FramesPerCommand);
            }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
            var now = Scene.Screenshot();
            // Except is a set difference. A changed line prints as a - line and a + line, and a
            // line repeated on one screen counts once.
            foreach (var gone in screen.Except(now)) Console.WriteLine("- " + gone);
            foreach (var added in now.Except(screen)) Console.WriteLine("+ " + added);
            screen = now;
        }
    }

    static void Run(string command, string[] a)
    {
        string rest = string.Join(" ", a);
        // The invariant culture makes 2.5 always parse with a dot. A missing or non-numeric
        // argument throws, and Main prints the error.
        float F(int i) => float.Parse(a[i], System.Globalization.CultureInfo.InvariantCulture);
        switch (command)
        {
            // The first argument is the method name. Any further words, joined by single spaces,
            // make its one argument; with no further words, Scene.Press looks for a parameterless
            // method.
            case "press": Scene.Press(a[0], a.Length > 1 ? string.Join(" ", a.Skip(1)) : null); break;
            case "click": Scene.Click(rest); break;
            case "lclick": Scene.LeftClick(F(0), F(1)); break;
            case "dclick": Scene.LeftClick(F(0), F(1), 2); break;
            // The printed screen point is rounded. The click uses the unrounded point.
            case "clickon": var p = Scene.ScreenPointOf(rest); Console.WriteLine($"clicking at {p.x:0} {p.y:0}"); Scene.LeftClick(p.x, p.y); break;
            case "ldrag": Scene.Drag(0, F(0), F(1), F(2), F(3)); break;
            case "rdrag": Scene.Drag(1, F(0), F(1), F(2), F(3)); break;
            case "scroll": Scene.Scroll(F(0)); break;
            case "wait": Scene.Wait(F(0)); break;
            case "pause": Host.Pause(a[0] == "on"); break;
            // Casting truncates, so 800.9 gives 800.
            case "resize": Scene.Resize((int)F(0), (int)F(1)); break;
            default: throw new ArgumentException("unknown command " + command);
        }
    }
}
