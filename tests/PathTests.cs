/*
 * Each test starts scene 0 through Game.Play, which runs the program on a script with a fixed seed
 * and a save folder, and then goes on with Do, which clicks buttons by path or advances engine
 * time. Tile, Text and LastLog read tiles, labels and the newest log entry back through the gm
 * that Game.G finds. Several tests set gm fields by hand and call 到达事件处理 under fixed Random seeds
 * to check the arrival rules alone. The save test plays three times on one save folder with three
 * different seeds, so matching rows can only come from the save.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// Scene 0, the path: the player's jobs 1–7 (start, walking, shops, idle, rest and upgrades, save and
// continue, GM buttons) and the rules they rest on. The first ten rows come from map/1/0, whose last
// row is read first: 方块组1 = 6 1 3 3 3 6, 方块组2 = 6 3 2 6 1 4, 方块组3 = 6 6 3 6 6 6, and so on.
public class PathTests
{
    /// <summary>Goes on from where Play stopped, as the player's click and wait do.</summary>
    static void Do(string script)
    {
        // Commands are split on ';' only, not on new lines as Play allows, and run in order on the
        // scene Play left behind.
        foreach (string c in script.Split(';'))
        {
            // Splitting in at most two keeps a path with spaces whole; every command needs an
            // argument after its first space, or w[1] does not exist.
            string[] w = c.Split(' ', 2);
            // Any first word other than "wait" is treated as a click, so the second word must be
            // the path of an object with a Button.
            if (w[0] == "wait") Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
            else Engine.Find(w[1]).GetComponent<Button>().onClick.Invoke();
        }
    }

    /// <summary>
    /// Rows and columns are 1-based child names under 方块; the null-conditional returns null for a
    /// tile that has been removed, which lets tests assert that an arrived-at tile is gone.
    /// </summary>
    static block Tile(int row, int col) => G.方块.transform.Find("方块组" + row + "/" + col)?.GetComponent<block>();
    static string Text(string path) => Engine.Find(path).GetComponent<Text>().text;
    /// <summary>
    /// The newest entry is the last child of 信息栏; part picks a Text under its 行动 child, such as 结果
    /// or 头.
    /// </summary>
    static string LastLog(string part) => G.信息栏.transform.GetChild(G.信息栏.transform.childCount - 1).Find("行动/" + part).GetComponent<Text>().text;

    [Fact]
    public void StartBuildsTenRowsTheHudAndTheScan()
    {
        // The show commands write each named object's texts into the output as "path: text" lines,
        // which the asserts below search.
        string o = Play("wait 6.1;show HUD;show 方块组1");
        gm g = G;
        Assert.Equal(1, g.状态);
        Assert.Equal(10, g.方块.transform.childCount);
        Assert.Equal("方块组1", g.方块.transform.GetChild(9).name);   // the nearest row is the last child
        Assert.Equal(new[] { 6, 1, 3, 3, 3, 6 }, Enumerable.Range(1, 6).Select(i => Tile(1, i).类型));
        GameObject keep = GameObject.Find("不可销毁");
        Assert.True(keep.GetComponent<JsonConfig>() && keep.GetComponent<textConfig>() && keep.GetComponent<vidoeScenes>() && keep.GetComponent<interstitialScenes>());
        Assert.Contains("HUD/灵力/灵力t: " + g.主角攻击 + "\n", o);
        Assert.Contains("HUD/精力/精力t: " + g.主角血量 + "\n", o);
        Assert.Contains("HUD/修为t: 0 / 10", o);
        Assert.Contains("HUD/天道t: 0 年", o);
        Assert.Contains("HUD/上称谓: 闻道者", o);
        Assert.Contains("方块组1/2/名称: " + Tile(1, 2).名字, o);          // a monster shows its name, attack, HP
        Assert.Contains("方块组1/3/单独: " + Tile(1, 3).血量, o);          // a potion its value
        Assert.Contains("道路/方块/方块组1: {闪烁}", o);
        Assert.Equal(3, SoundManager.Instance.m_ASEffect.played.Count(n => n == "检索"));   // at 2, 4 and 6 s
    }

    [Fact]
    public void WalkingResolvesTheRowAndABossRowComesAfter49Steps()
    {
        Play("wait 1");
        gm g = G;
        // The rewards are read before walking because arrival removes the tile: 方块组1/3 is the
        // potion, and 方块组2/3 is reached by the second middle step.
        int hp = g.主角血量, atk = g.主角攻击, potion = (int)Tile(1, 3).奖励.x, sword = (int)Tile(2, 3).奖励.x;
        Do("click 中按钮;wait 1");
        Assert.Equal(hp + potion, g.主角血量);
        Assert.Equal((1, 1, 1), (g.当前位置y, g.道中计数, g.天道));
        Assert.Null(Tile(1, 3));
        // Ten rows were built at the start, so one step adds the eleventh.
        Assert.NotNull(Tile(11, 1));                                     // a new row far away
        Assert.Equal("增加 " + potion + " 点精力", LastLog("结果"));
        // 方块组2 has slid to slot 0, 220 px above the hero
        Assert.Equal(g.主角.transform.position.y + 220f / 192, g.方块.transform.GetChild(g.方块.transform.childCount - 1).position.y, 3);
        Do("click 中按钮;wait 1");
        Assert.Equal(atk + sword, g.主角攻击);
        Assert.Equal("2 年", Text("天道t"));
        // With the count at 48, the next step is the 49th, which should bring a boss row in as
        // 方块组13 and reset the count to 0.
        g.道中计数 = 48;
        Do("click 右按钮;wait 1");                                        // 方块组3/4 is plain
        Assert.Equal(90, g.主角.transform.localPosition.x);
        Assert.All(Enumerable.Range(1, 6), i => Assert.Equal(100, Tile(13, i).类型));
        Assert.Equal(0, g.道中计数);
    }

    [Fact]
    public void ArrivalArithmetic()
    {
        Play("wait 0.1");
        gm g = G;
        block b = Tile(5, 1);
        g.当前块 = b.gameObject;
        g.等级 = 3;
        (b.类型, b.奖励) = (2, new Vector2(30, 0));                       // treasure: reward × rank
        int atk = g.主角攻击;
        g.到达事件处理();
        Assert.Equal(atk + 90, g.主角攻击);
        Assert.Equal(g.主角攻击, g.最高攻击);
        (b.类型, b.奖励, b.攻击, g.等级) = (5, new Vector2(20, 20), 3, 1);   // relic: 20 × (3 - 1) = 40 either way
        // Eight seeds cover both random choices; for each, the sum of absolute changes to 灵力 and
        // 精力 must be exactly 40, as worked out on the line above.
        for (int seed = 0; seed < 8; seed++)
        {
            (g.主角攻击, g.主角血量) = (500, 500);
            UnityEngine.Random.InitState(seed);
            g.到达事件处理();
            Assert.Equal(40, Math.Abs(g.主角攻击 - 500) + Math.Abs(g.主角血量 - 500));
        }
        (b.类型, b.攻击) = (4, 8);                                         // exploration: a trap or grass
        bool trap = false, grass = false;
        for (int seed = 0; seed < 20; seed++)
        {
            g.主角血量 = 500;
            // Setting the time to now lets a grass result be recognised by its change to -999.
            g.挂机收益时间 = Time.time;
            UnityEngine.Random.InitState(seed);
            g.到达事件处理();
            // A trap takes the tile's 攻击 of 8 from 精力, so 500 becomes 492.
            if (g.主角血量 == 492) trap = true;
            else if (g.主角血量 == 500 && g.挂机收益时间 == -999) grass = true;
            else Assert.Fail("neither trap nor grass");
        }
        Assert.True(trap && grass);
    }

    [Fact]
    public void ShopSellsForGoldAndRefusesTooLittle()
    {
        // Seed 1's road to the temple at 方块组7/4, with 100 精力 against its trap and relic.
        Play("wait 1;click GM1;click 中按钮;wait 1;click 中按钮;wait 1;click 右按钮;wait 1;click 左按钮;wait 1;click 右按钮;wait 1;click 右按钮;wait 1;click 左按钮;wait 1");
        gm g = G;
        g.挂机收益时间 = 1e9f;                                             // no idle payout meanwhile
        Transform list = g.商城.transform.Find("条目");
        Assert.Equal("商城出", g.商城.GetComponent<Animator>().state);
        Assert.True(g.商城.transform.Find("描述寺庙").gameObject.activeSelf && !g.商城.transform.Find("描述城镇").gameObject.activeSelf);
        Assert.InRange(list.childCount, 1, 5);
        shopEntry e = list.Find("0").GetComponent<shopEntry>();
        Assert.Equal(1, e.类型);                                          // a temple sells 灵力
        Assert.Equal(e.金额 + "金", Text("商城/条目/0/消耗"));
        g.金币 = e.金额 - 1;
        int atk = g.主角攻击;
        // Ten clicks with gold one short must each be refused, not just the first.
        for (int i = 0; i < 10; i++) Do("click 商城/条目/0/购买;wait 0.02");
        Assert.Equal((e.金额 - 1, atk), (g.金币, g.主角攻击));             // one short: nothing happens
        g.金币 = e.金额;
        // The loop is capped at 20 clicks and stops once entry 0 is gone; the asserts then show
        // that a single purchase happened, taking all the gold and adding the entry's 值 once.
        for (int i = 0; i < 20 && list.Find("0") != null; i++) Do("click 商城/条目/0/购买;wait 0.02");
        Assert.Null(list.Find("0"));
        Assert.Equal((0, atk + e.值), (g.金币, g.主角攻击));
        Do("click 商城退;wait 0.02");
        Assert.Equal(0, list.childCount);
        Assert.Equal("商城退", g.商城.GetComponent<Animator>().state);
    }

    [Fact]
    public void IdleExplorationPaysOutAndGrassBoostsTheNext()
    {
        // Seed 3 and 31 seconds of waiting let the first idle payout be logged as day 1.
        Play("wait 0.1;click GM1;wait 31", null, 3);                   // more 精力 than the largest payout
        gm g = G;
        Assert.Equal(("颇有收获!, 第 1 日", "探索:"), (LastLog("结果"), LastLog("头")));
        // The description lists its three numbers in the order 灵力, 精力, 金币; commas are trimmed so
        // "3," parses, which makes first[2] the gold paid.
        int[] first = Text("信息栏/信息块(Clone)/续/描述").Split(' ').Where(w => int.TryParse(w.Trim(','), out _)).Select(w => int.Parse(w.Trim(','))).ToArray();
        Assert.Equal(first[2], g.金币);                                   // 挂机倍率 1: up to 4 灵力, 6 精力, 7 金币
        Assert.True(first.All(v => v >= -1 && v <= 7) && first.Any(v => v > 0), string.Join(" ", first));
        block b = Tile(5, 1);
        (g.当前块, b.类型, b.攻击, g.主角血量) = (b.gameObject, 4, 8, 1000);
        // 精力 of 1000 absorbs any traps while seeds are tried one by one until grass sets the -999
        // marker.
        for (int seed = 0; g.挂机收益时间 != -999; seed++)
        {
            UnityEngine.Random.InitState(seed);
            g.到达事件处理();                                            // until the grass, not a trap
        }
        float t = Time.time;
        int hp = g.主角血量;
        Do("wait 0.02");
        // One frame after the grass, the payout is made and the time is set back to now.
        Assert.Equal(t, g.挂机收益时间);                                 // paid at once, 4× (8 / 2): up to 27 精力
        // Split on spaces, "获得 a 灵力, b 精力, c 金币" puts b at index 3, so got[3] is the 精力 gained.
        string[] got = g.信息栏.transform.GetChild(g.信息栏.transform.childCount - 2).Find("续/描述").GetComponent<Text>().text.Split(' ');
        Assert.InRange(int.Parse(got[3]), -1, 27);                         // "获得 a 灵力, b 精力, c 金币"
        Assert.Equal(hp + int.Parse(got[3]), g.主角血量);
    }

    [Fact]
    public void RestPanelUpgradesByTheCostTable()
    {
        Play("wait 0.1;click 休息按钮;click 属性");
        gm g = G;
        Assert.Equal(("休息出现", "属性出", "选中"), (g.休息.GetComponent<Animator>().state, g.休息属性.GetComponent<Animator>().state, Engine.Find("休息下ui/属性").GetComponent<Animator>().state));
        g.主角攻击 = 5;                                                   // the cost is 5: not enough, it must be above
        Do("click 主角洞悉0");
        Assert.Equal(("灵气不足", 5, 3f), (Text("增值提示/1/1"), g.主角攻击, g.主角属性.洞悉));
        g.主角攻击 = 6;
        Do("click 主角洞悉0");
        Assert.Equal(("0.05", 1, 1), (Text("增值提示/1/1"), g.主角攻击, g.主角消耗.洞悉次数));
        Assert.Equal(("3.05 %", "7"), (Text("主角属性栏2"), Text("主角属性栏6")));
        g.主角血量 = 5;
        Do("click 魅魔身法1");
        Assert.Equal("药力不足", Text("增值提示/1/1"));
        g.主角血量 = 6;
        Do("click 魅魔身法1");
        Assert.Equal((1, 10.5f), (g.主角血量, g.魅魔属性.身法));
        // The cost table maps a count of purchases to its cost: 0 costs 5, 1 costs 7, 30 costs 300
        // and 40 costs 800.
        Assert.Equal(new[] { 5, 7, 9, 300, 350, 800 }, new[] { 0, 1, 2, 30, 31, 40 }.Select(g.信息设置.获取次数消耗));
        Do("click 增值");
        Assert.Equal(("Lv 1", "25"), (Text("增值G/1/1"), Text("增值G/1/金币")));
        g.金币 = 24;
        Do("click 收益购买");
        Assert.Equal((24, 1), (g.金币, g.挂机收益等级));
        g.金币 = 100;
        Do("click 收益购买;click 效率购买");
        Assert.Equal((50, 2, 2), (g.金币, g.挂机收益等级, g.挂机效率等级));   // 25 each at Lv 1
        Assert.Equal(("Lv 2", "75"), (Text("增值G/2/1"), Text("增值G/2/金币")));
        // Level 1 costs 25, so buying both upgrades from 100 leaves 50, matching the assert above.
        Assert.Equal(new[] { 25, 75, 100, 225 }, new[] { 1, 2, 3, 4 }.Select(g.获取增值金币购买));
        Do("click 人物;click 关闭休息");
        Assert.Equal(("休息关闭", "人物退"), (g.休息.GetComponent<Animator>().state, g.休息人物.GetComponent<Animator>().state));
    }

    [Fact]
    public void SaveAndContinueRestoresStatsAndTheRowsAhead()
    {
        string save = NewSave();
        // Eight rows are captured as type and name per tile, so layouts can be compared across
        // loads.
        Func<int, string[]> rows = from => Enumerable.Range(from, 8).Select(r => string.Join(",", Enumerable.Range(1, 6).Select(c => Tile(r, c).类型 + Tile(r, c).名字))).ToArray();
        Play("wait 1;click GM2;click GM4;click 休息按钮;click 收益购买;click 属性;click 主角洞悉0", save);   // saved before any step
        string[] ahead = rows(2);
        // A different seed makes matching rows possible only if they were restored from the save.
        Play("wait 1", save, 2);
        Assert.Equal(ahead, rows(1));                                      // it goes on from the second row
        Do("click 中按钮;wait 1");                                         // quit right after the first arrival
        gm g = G;
        // The snapshot is taken after the arrival and compared after a reload under a third seed.
        var stats = (g.主角攻击, g.主角血量, g.金币, g.天道, g.道中计数, g.挂机收益等级, g.主角属性.洞悉, g.主角消耗.洞悉次数);
        ahead = rows(2);
        Play("wait 1", save, 3);
        g = G;
        Assert.Equal(stats, (g.主角攻击, g.主角血量, g.金币, g.天道, g.道中计数, g.挂机收益等级, g.主角属性.洞悉, g.主角消耗.洞悉次数));
        Assert.Equal(ahead, rows(1));
        Assert.Equal((3, 0), (g.当前位置x, g.当前位置y));                 // the next step goes to 方块组1
        Assert.Equal(g.主角攻击.ToString(), Text("灵力t"));
    }

    [Fact]
    public void GmButtonsAdd100()
    {
        Play("wait 0.1");
        gm g = G;
        var before = (g.主角血量, g.主角攻击);
        // Each of the four clicks adds 100 to one of 精力, 灵力, 金币 and 天道, and the labels follow.
        Do("click GM1;click GM2;click GM4;click GM5");
        Assert.Equal((before.Item1 + 100, before.Item2 + 100, 100, 100), (g.主角血量, g.主角攻击, g.金币, g.天道));
        Assert.Equal(("100", "100 年"), (Text("金币t"), Text("天道t")));
        // After the rank-up, the next threshold is 50 and the upper title comes from the title
        // table for rank 2.
        Do("click GM3");                                                   // 100 修为 > 10: rank 2, 修为 starts again
        Assert.Equal((2, 0, "0 / 50"), (g.等级, g.修为, Text("修为t")));
        Assert.Equal(g.信息设置.获取等级称谓(2), Text("上称谓"));
    }
}
