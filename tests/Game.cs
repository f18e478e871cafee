using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

// What the tests of scene 0 share: the player started on the game with a script (";" or new lines between
// commands), on this repo's src/ and a fresh save; its objects stay for the asserts.
static class Game
{
    static string Src([CallerFilePath] string f = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), "..", "src"));
    public static string NewSave() => Path.Combine(Path.GetTempPath(), "gametests-" + Guid.NewGuid().ToString("N"));

    public static string Play(string script, string save = null, int seed = 1)
    {
        var w = new StringWriter();
        Program.Run(new[] { "game", "--seed", seed.ToString(), "--save", save ?? NewSave(), "--assets", Src() }, new StringReader(script.Replace(';', '\n')), w);
        return w.ToString();
    }

    public static gm G => GameObject.Find("GM").GetComponent<gm>();
}
