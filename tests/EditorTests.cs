/*
 * Drives the level editor, scene 1 of the player, with a script of input commands on a private
 * copy of the map files, then checks the printed output, the scene left loaded and the files
 * written. The constructor copies src/Resources/map into a fresh temp folder, Run points --assets
 * and --save at it, and Dispose deletes it, so the source maps are never touched.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// Scene 1, the level editor, driven through the player on a temp copy of src/Resources (--assets).
public class EditorTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own Guid-named folder.
    /// </summary>
    string dir = Path.Combine(Path.GetTempPath(), "editor" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// The compiler supplies this source file's path, so src/Resources is found whatever the
    /// working directory is.
    /// </summary>
    static string Here([CallerFilePath] string f = "") => f;
    public EditorTests()
    {
        string res = Path.Combine(Path.GetDirectoryName(Here()), "..", "src", "Resources");
        foreach (string f in Directory.GetFiles(Path.Combine(res, "map"), "*", SearchOption.AllDirectories))
        {
            // Keeps paths relative to Resources, so map/1/3.txt lands exactly where Map(3) reads
            // it.
            string to = Path.Combine(dir, "Resources", Path.GetRelativePath(res, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
    }

    public void Dispose() => Directory.Delete(dir, true);

    string Run(string script)
    {
        var w = new StringWriter();
        // Every script starts with wait 0.1, and all printed output comes back as one string.
        Program.Run(new[] { "editor", "--assets", dir, "--save", dir }, new StringReader("wait 0.1\n" + script), w);
        return w.ToString();
    }
    static Mapdir M => GameObject.Find("中心").GetComponent<Mapdir>();
    static int[] Kinds => M.地面list.Select(t => t.GetComponent<kuai>().模块类型).ToArray();
    string Map(int n) => Path.Combine(dir, "Resources", "map", "1", n + ".txt");

    [Fact]
    public void SetXYBuildsTheGridAndBacksTheCameraOff()
    {
        // Setting X 7 with Y abc fails, so the asserts below still see the 10 by 8 grid from the
        // first click.
        string o = Run("type X 10\ntype Y 8\nclick 设置XY\nwait 0.02\npos 中心/空地(Clone)\ntype X 7\ntype Y abc\nclick 设置XY\nwait 0.02");
        Assert.Contains("中心/空地(Clone): (-4.5, 3.5, 0)", o);      // top left; even sizes shift by half a tile
        Assert.Contains("FormatException", o);                     // a bad Y leaves the size and the grid
        Assert.Equal((10, 8), (M.宽, M.高));
        Assert.Equal(80, M.地面list.Count);
        Assert.Equal(80, M.transform.childCount);
        Assert.Equal(new Vector3(1, 0, -16.4f), Camera.main.transform.position);
    }

    [Fact]
    public void PaintingFollowsTheHeldMouseButNotOverUi()
    {
        // 8x12: the camera is at z -12 and the right-hand column tile 23 lies under the button 确定关卡.
        Run("type X 8\ntype Y 12\nclick 设置XY\nclick 选择3\nmouse 900 1500\nhold\nwait 0.1\nmouse 760 1500\nwait 0.1\nlift\nmouse 620 1500\nwait 0.1");
        // In an 8-wide grid, tile 23 = 2×8 + 7 ends the third row and tile 22 sits left of it. The
        // press over the button paints nothing, and the drag to 760 paints tile 22.
        Assert.Equal(6, Kinds[23]);
        Assert.Equal(3, Kinds[22]);
        // After lift, moving to 620 paints nothing, so only one tile leaves the default kind 6.
        Assert.Equal(1, Kinds.Count(k => k != 6));
        var sr = M.地面list[22].GetComponent<SpriteRenderer>();
        Assert.Equal("血量", sr.sprite.name);
        Assert.Equal(M.血量.GetComponent<SpriteRenderer>().color, sr.color);
    }

    [Fact]
    public void SaveWritesTheGridTwoSecondsLater()
    {
        Run("click 选择5\nmouse 291 1376\nhold\nwait 0.04\nlift\nclick 保存\nwait 1");
        // This read comes about 1 s after the click; Engine.Run(1.02f) then takes it past 2 s.
        Assert.Equal("", File.ReadAllText(Map(1)));                // emptied at once
        Engine.Run(1.02f);
        string s = File.ReadAllText(Map(1));
        // Keys 1001 and 1002 give width 6 and height 10, so the tiles run 0 to 59, with the
        // painted kind 5 at tile 14.
        Assert.StartsWith("{\"0\":6,", s);
        Assert.Contains(",\"14\":5,\"15\":6,", s);
        Assert.EndsWith(",\"59\":6,\"type\":1,\"1001\":6,\"1002\":10}", s);
    }

    [Fact]
    public void ChosenLevelLoadsFromItsFile()
    {
        File.WriteAllText(Map(5), "{\"0\":1,\"1\":11,\"3\":0,\"4\":3,\"5\":9,\"type\":1,\"1001\":3,\"1002\":2}");
        string o = Run("type 关卡输入 4\nclick 确定关卡\nshow 当前关卡ID\nclick 下一关\nshow 当前关卡ID\nclick 打开关卡选择\nwait 0.2\nclick 关卡列表/5\nwait 0.02");
        // Carriage returns are dropped so the line check works with either line ending.
        Assert.Contains("当前关卡ID: 4\n", o.Replace("\r", ""));
        Assert.Equal(new[] { 1, 11, 6, 6, 3, 9 }, Kinds);            // "2" missing, "3" 0: plain tiles
        Assert.Equal((3, 2, 5), (M.宽, M.高, M.关卡));
        Assert.Equal(6, M.transform.childCount);
        Assert.Equal("编辑器关闭", M.关卡选择.GetComponent<Animator>().state);
    }

    [Fact]
    public void ListShowsTheTypesLevelsByNumber()
    {
        File.WriteAllText(Map(1), "{\"0\":7,\"type\":1,\"1001\":1,\"1002\":1}");
        string o = Run("click 打开关卡选择\nwait 0.2\nclick 打开关卡选择\nwait 0.2\nshow 关卡选择\nclick 关卡列表/1\nwait 0.02");
        Transform list = M.关卡选择ccontent.transform;
        // Names run 1, 0, 2, 3 … 100: one button per level from 0 to 100.
        Assert.Equal(101, list.childCount);                          // reopening does not add twice
        Assert.Equal(new[] { "1", "0", "2", "3" }, Enumerable.Range(0, 4).Select(i => list.GetChild(i).name));
        Assert.Equal("100", list.GetChild(100).name);
        Assert.Contains("关卡选择: {编辑器打开}", o);
        Assert.Equal(new[] { 7 }, Kinds);                            // the template button loads level 1
    }

    [Fact]
    public void GetFilesAndSelectFileLogTheFiles()
    {
        Directory.CreateDirectory(Path.Combine(dir, "StreamingAssets"));
        File.WriteAllText(Path.Combine(dir, "StreamingAssets", "a.txt"), "");
        string[] o = Run("click GetFiles\nclick SelectFile").Replace("\r", "").Split('\n');
        Assert.Equal("文件名:a.txt", o[0]);
        Assert.Equal("101", o[3]);
        Assert.Contains("Name:0.txt", o);
        Assert.Equal(101, o.Count(l => l.StartsWith("Name:")));
    }
}
