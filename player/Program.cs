using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The start: loads a scene in the engine stand-in and runs commands read from the input.</summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        return Run(args, Console.In, Console.Out);
    }

    /// <summary>
    /// Returns 2 after printing the usage line when the arguments are wrong, and 0 otherwise. A
    /// value flag given last without its value falls through to the usage branch, so game --seed
    /// returns 2.
    /// </summary>
    public static int Run(string[] args, TextReader input, TextWriter output)
    {
        // Invariant culture makes float parsing and the printed vectors and numbers use a dot
        // whatever the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        int scene = -1;
        string save = "save", assets = null;
        int? seed = null;
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            // Only the first recognised scene name is taken, so a second one, as in game editor,
            // gets the usage line. A non-numeric seed makes int.Parse throw out of Run.
            if (a == "--seed" && i + 1 < args.Length) seed = int.Parse(args[++i]);
            else if (a == "--save" && i + 1 < args.Length) save = args[++i];
            else if (a == "--assets" && i + 1 < args.Length) assets = args[++i];
            else if (scene < 0 && Array.IndexOf(new[] { "game", "editor", "effects" }, a) is int k && k >= 0) scene = k;
            else { output.WriteLine("usage: SCENE(game|editor|effects) [--seed N] [--save DIR] [--assets DIR]"); return 2; }
        }
        if (scene < 0) { output.WriteLine("usage: SCENE(game|editor|effects) [--seed N] [--save DIR] [--assets DIR]"); return 2; }

        Engine.Reset();
        Engine.Out = output;
        // Seeding comes after Engine.Reset, which resets Random, and before LoadScene, so the
        // scene build already draws from the seeded sequence.
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        // The paths are set before LoadScene because it builds the scene and runs Awake at once,
        // and those may read Application paths or Resources.
        Engine.dataPath = Path.GetFullPath(assets ?? FindSrc());
        Engine.streamingAssetsPath = Path.Combine(Engine.dataPath, "StreamingAssets");
        Engine.persistentDataPath = Path.GetFullPath(save);
        Directory.CreateDirectory(Engine.persistentDataPath);
        Engine.RegisterScene(0, GameScene.Build);
        Engine.RegisterScene(1, EditorScene.Build);
        Engine.RegisterScene(2, EffectsScene.Build);
        Engine.LoadScene(scene);

        string line;
        while ((line = input.ReadLine()) != null)
        {
            // Everything from the first # on is dropped, so wait 1 # settle runs as wait 1.
            int hash = line.IndexOf('#');
            if (hash >= 0) line = line.Substring(0, hash);
            line = line.Trim();
            if (line.Length == 0) continue;
            if (line == "quit") break;
            try { Command(line, output); }
            catch (Exception e) { output.WriteLine("error: " + line + ": " + e.Message); }
        }
        output.Flush();
        return 0;
    }

    /// <summary>The repo's src/: walks up from the program (then the working directory) to the folder holding src/Game.csproj.</summary>
    static string FindSrc()
    {
        foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "src", "Game.csproj"))) return Path.Combine(d.FullName, "src");
        return "src";
    }

    static void Command(string line, TextWriter output)
    {
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        string cmd = w[0], arg = w.Length > 1 ? w[1] : null;
        switch (cmd)
        {
            // A missing argument makes float.Parse throw, which Run reports as an error line; wait
            // 1 steps 50 frames of 0.02 s.
            case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); return;
            case "mouse": Engine.SetMouse(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture)); return;
            case "hold": Engine.SetButton(true); return;
            case "lift": Engine.SetButton(false); return;
        }
        if (!new[] { "click", "down", "up", "type", "show", "pos" }.Contains(cmd)) { output.WriteLine("error: unknown command " + cmd); return; }
        if (arg == null) { output.WriteLine("error: " + cmd + " needs a PATH"); return; }
        // Only type keeps the single word w[1] as its path, since the text to type follows it.
        if (cmd != "type") arg = line.Substring(cmd.Length).Trim(); // a name may hold spaces (Main Camera)
        GameObject go = Engine.Find(arg);
        if (go == null) { output.WriteLine("error: no active object " + arg); return; }
        switch (cmd)
        {
            case "click":
                Button b = go.GetComponent<Button>();
                // A missing or disabled Button is an error, but an enabled one that is not
                // interactable is skipped without output.
                if (b == null || !b.enabled) output.WriteLine("error: no Button on " + arg);
                else if (b.interactable) b.onClick.Invoke();
                break;
            case "down": Engine.PointerDown(go); break;
            case "up": Engine.PointerUp(go); break;
            case "type":
                Text t = go.GetComponent<Text>();
                // The text is what follows the path after one separator character: type Input
                // hello world gives hello world, type Input gives an empty string, and two spaces
                // before a leave one leading space.
                string rest = line.Substring(line.IndexOf(arg, cmd.Length, StringComparison.Ordinal) + arg.Length);
                if (t == null) output.WriteLine("error: no Text on " + arg);
                else t.text = rest.Length > 0 ? rest.Substring(1) : "";
                break;
            case "show": Show(go, output); break;
            case "pos": output.WriteLine(PathOf(go) + ": " + go.transform.position + " rot " + go.transform.eulerAngles); break;
        }
    }

    static string PathOf(GameObject go)
    {
        var names = new List<string>();
        for (Transform t = go.transform; t != null; t = t.parent) names.Insert(0, t.gameObject.name);
        return string.Join("/", names);
    }

    static void Show(GameObject go, TextWriter output)
    {
        // An inactive object prints nothing and hides its whole subtree, while an active one with
        // nothing to show still has its children visited.
        if (!go.activeInHierarchy) return;
        var parts = new List<string>();
        Text text = go.GetComponent<Text>();
        if (text != null) parts.Add(text.text.Replace("\n", "\\n"));
        Sprite sprite = go.GetComponent<Image>()?.sprite ?? go.GetComponent<SpriteRenderer>()?.sprite;
        if (sprite != null) parts.Add("[" + sprite.name + "]");
        Animator anim = go.GetComponent<Animator>();
        if (anim != null && anim.state != null) parts.Add("{" + anim.state + "}");
        Slider slider = go.GetComponent<Slider>();
        if (slider != null) parts.Add("value=" + F(slider.value));
        Material m = go.GetComponent<Renderer>()?.sharedMaterial ?? go.GetComponent<Graphic>()?.material;
        if (m != null && m.HasFloat("_Clip")) parts.Add("_Clip=" + F(m.GetFloat("_Clip")));
        ParticleSystem ps = go.GetComponent<ParticleSystem>();
        if (ps != null) parts.Add("particles=" + ps.emitted);
        if (parts.Count > 0) output.WriteLine(PathOf(go) + ": " + string.Join(" ", parts));
        foreach (Transform c in go.transform) Show(c.gameObject, output);
    }

    /// <summary>
    /// Gives up to three decimals with trailing zeros dropped: 1 prints as 1, 0.5 as 0.5 and
    /// 0.12345 as 0.123.
    /// </summary>
    static string F(float v) => v.ToString("0.###", CultureInfo.InvariantCulture);
}
