using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// Death, the soul's return and the rewarded ads in scene 0, driven through the buttons as a
// user would. The first rows come from map/1/0, so the walk to the temple in row 7 is the same for any seed.
public class DeathTests
{
    static gm 开局()
    {
        Play("wait 1", seed: 8);
        return G;
    }

    static void 点(string path) => Engine.Find(path).GetComponent<Button>().onClick.Invoke();
    static void 走(string buttons) { foreach (char c in buttons) { 点(c == 'L' ? "左按钮" : c == 'M' ? "中按钮" : "右按钮"); Engine.Run(1.2f); } }

    /// <summary>The soul's return as 魂归按钮 starts it: the panel's 失败退 (1 s), then the opening (2 s).</summary>
    static hunpo 魂归()
    {
        点("魂归按钮");
        Engine.Run(3.2f);
        return GameObject.Find("拖尾粒子").GetComponent<hunpo>();
    }

    [Fact]
    public void ZeroEnergyGameOverSoulReturnAndANewRunWithTheCarriedShare()
    {
        gm g = 开局();
        g.最高攻击 = 300;
        g.最高血量 = 200;
        // Walk on, never into a monster, with 1 精力 on each step onto exploration or a relic, until a
        // trap or a relic's bad luck takes the last point.
        for (int i = 0; i < 40 && g.状态 != 2; i++)
        {
            int best = 0, score = -9;
            for (int d = 1; d <= 3; d++)
            {
                int c = g.当前位置x + d - 2, s;
                if (c < 1 || c > 6) continue;
                int t = g.方块.transform.Find("方块组" + (g.当前位置y + 1) + "/" + c).GetComponent<block>().类型;
                s = t == 4 || t == 5 ? 1 : t == 1 || t >= 100 ? -1 : 0;
                if (s > score) { score = s; best = d; }
            }
            if (score == 1) g.主角血量 = 1;
            走("LMR".Substring(best - 1, 1));
        }
        Assert.Equal(0, g.主角血量);
        Assert.Equal(0, g.死亡等级);   // a quit from here carries nothing
        Assert.Equal("失败出", g.游戏失败.GetComponent<Animator>().state);
        Assert.Equal(g.怪物名字, Engine.Find("游戏失败/信息/失败对象").GetComponent<Text>().text);
        Assert.True(int.Parse(Engine.Find("游戏失败/信息/年").GetComponent<Text>().text) > 0);
        Assert.False(g.把柄[0].activeSelf);

        hunpo h = 魂归();
        Assert.Same(g.transform, h.transform.parent.parent.parent);
        Assert.False(g.主体.activeSelf);
        Assert.Same(h.副相机.GetComponent<Camera>(), Camera.main);
        Assert.Equal(1, h.状态);
        Assert.Equal(50, h.魂归时间);   // 天道 under 267 years gives the least, 2 × 25 s
        float y = h.transform.position.y;
        Engine.SetMouse(900, 1500);     // (900 - 540) / 960 × 5 world units right of the camera
        Engine.SetButton(true);
        Engine.Run(3);
        Engine.SetButton(false);
        Assert.InRange(h.transform.position.x, 1.82f, 1.88f);
        Assert.True(h.transform.position.y < y - 1);

        点("退出魂归");
        Assert.Equal("取消魂归出", h.确定取消.GetComponent<Animator>().state);
        点("直接退场");
        Assert.Equal(2, h.状态);
        Assert.Equal("混归退场", h.退场.GetComponent<Animator>().state);
        int hp = h.血量;
        Engine.Run(4.9f);
        Assert.Same(g, G);
        Engine.Run(0.2f);
        gm n = G;
        Assert.NotSame(g, n);
        int 等级 = (int)((0.2f / ((float)hp / 150f)) * 10000);
        Assert.Equal(等级, n.死亡等级);
        Assert.Equal(1, n.状态);
        Assert.Equal(1, n.关卡等级);
        Assert.Equal(0, n.天道);
        Assert.InRange(n.主角攻击 - (int)(300f * (等级 / 10000f)), 1, 19);
        Assert.InRange(n.主角血量 - (int)(200f * (等级 / 10000f)), 1, 19);
    }

    [Fact]
    public void TheSoulsHitsAndHeals()
    {
        开局();
        hunpo h = 魂归();
        Transform 主体 = h.transform.parent;
        GameObject 碰(GameObject 火)
        {
            GameObject f = UnityEngine.Object.Instantiate(火);
            f.transform.parent = 主体;
            f.transform.localScale = Vector3.one * 0.5f;
            f.transform.position = h.transform.position;
            Engine.Step();
            return f;
        }
        // Shed sparks appear at the soul; the others come up from below the view.
        int 小火() => 主体.Cast<Transform>().Count(t => t.name == "小火(Clone)" && Math.Abs(t.position.y - h.transform.position.y) < 1);

        GameObject 鬼 = 碰(h.鬼火);
        Assert.Equal(97, h.血量);
        Assert.Equal(0.97f, h.transform.Find("Trail (2)").GetComponent<TrailRenderer>().startWidth);
        Assert.Equal(0.97f, h.transform.Find("dian").localScale.x);
        Assert.NotNull(鬼.transform.Find("星碎(Clone)"));
        Assert.Equal(1, 小火());

        GameObject 人 = 碰(h.人火);
        Assert.Equal(98, h.血量);
        Assert.False(人.transform.Find("5").gameObject.activeSelf);
        Engine.Run(2.1f);
        Assert.True(人 == null);        // a caught 人火 goes 2 s later

        h.血量 = 11;
        碰(h.鬼火);
        Assert.Equal(8, h.血量);
        int n = 小火();
        碰(h.鬼火);
        Assert.Equal(8, h.血量);        // at 10 or less no more loss and no spark shed
        Assert.Equal(n, 小火());
        h.血量 = 150;
        碰(h.人火);
        Assert.Equal(150, h.血量);
    }

    [Fact]
    public void AdsPayOnlyOnceTheGameHasPreloadedThem()
    {
        gm g = 开局();
        走("MMMRLRM");   // potion, weapon, potion, plain ×3, the temple in row 7 column 4
        shopEntry e = Engine.Find("商城/条目/0").GetComponent<shopEntry>();
        int 灵力 = g.主角攻击;
        点("商城/条目/0/广告");      // nothing loaded: no reward, and no preload asked
        点("广告2");
        Assert.Equal(灵力, g.主角攻击);
        Assert.Equal(1, g.挂机收益等级);
        Engine.Run(5.1f);             // 广告2 asked for the preload 5 s on
        Assert.True(e != null);
        点("GM4");                   // +100 金币: the first idle payout always costs gold, and even a
        灵力 = g.主角攻击;            // free buy needs 金币 >= 0 (the payout may change 灵力 too)
        int 金币 = g.金币;
        点("商城/条目/0/广告");
        Assert.Equal(灵力 + 3 * e.值, g.主角攻击);
        Assert.Equal(金币, g.金币);
        Engine.Run(0.1f);
        Assert.True(e == null);
        点("广告2");                  // loaded again after the reward
        Assert.Equal(2, g.挂机收益等级);
    }

    [Fact]
    public void TheReviveAdWaitsForItsPreloadAndCarriesTheLeastShare()
    {
        gm g = 开局();
        g.最高攻击 = 500;
        hunpo h = 魂归();
        点("退出魂归");
        点("广告复活");
        Engine.Run(0.1f);
        Assert.Equal(1, h.状态);
        Engine.Run(5);
        点("广告复活");
        Assert.Equal(150, h.血量);
        Assert.Equal(2, h.状态);
        Engine.Run(5.1f);
        Assert.Equal(2000, G.死亡等级);
        Assert.InRange(G.主角攻击 - 100, 1, 19);
    }
}
