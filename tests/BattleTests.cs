using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// The battle in the player's scene: seed 1 puts a 小鬼 (攻击 20, 血量 5) on the left of the first
// row; the hero has 灵力 5 and 精力 3.
public class BattleTests
{
    // The path, then a step onto the monster's tile: the battle is up with its first cards.
    static fightSystem Battle()
    {
        string o = Play("wait 1;click 左按钮;wait 1");
        GameObject b = GameObject.Find("战斗模块(Clone)");
        Assert.True(b != null, o);
        return b.GetComponent<fightSystem>();
    }

    // A hero's turn up to the strike: the first card dragged into the play zone, then the board walked
    // (trying the directions in turn) until the steps run out.
    static void Turn(fightSystem f)
    {
        Engine.Run(0.5f);
        GameObject slot = GameObject.Find("卡槽");
        Engine.PointerDown(slot);
        Engine.SetMouse(540, 480);
        Engine.Step();
        Engine.PointerUp(slot);
        Assert.Equal(1, f.状态);
        Engine.Run(3.2f);
        for (int i = 0; f.步数 > 0 && i < 40; i++)
        {
            f.移动(i % 4);
            Engine.Run(0.25f);
        }
        Assert.Equal(0, f.步数);
    }

    // Runs until the small soul waits in the arena (true) or the monster is dead (false).
    static bool ToDodge(fightSystem f)
    {
        for (int i = 0; i < 300 && f.状态 != 3; i++)
        {
            Engine.Step();
            if (f.怪物S.血量 == 0) return false;
        }
        Assert.Equal(3, f.状态);
        return true;
    }

    // Drags the soul (mouse held on the plate) round five points, never back to where an attack aimed,
    // until the round is over; returns the most attacks seen at once.
    static int Dodge(fightSystem f)
    {
        int most = 0;
        Engine.SetButton(true);
        for (int i = 0; f.状态 == 3; i++)
        {
            double a = i / 15 % 5 * 2 * Math.PI / 5;
            Engine.SetMouse(540 + 150 * (float)Math.Cos(a), 400 + 150 * (float)Math.Sin(a));
            Engine.Step();
            most = Math.Max(most, f.技能.transform.childCount);
        }
        Engine.SetButton(false);
        return most;
    }

    [Fact]
    public void BattleWonReturnsToThePathWithTheRewards()
    {
        fightSystem f = Battle();
        int xw = G.修为, rank = G.等级, steps = G.道中计数;
        Assert.Equal(3, f.抽卡.transform.childCount);
        Assert.Equal("小鬼", f.结算.transform.Find("结算/战绩/败方").GetComponent<Text>().text);
        bool attacked = false;
        for (int turn = 0; f.怪物S.血量 > 0; turn++)
        {
            Assert.True(turn < 8);
            Turn(f);
            if (ToDodge(f))
            {
                attacked |= Dodge(f) > 0;
            }
        }
        Assert.True(attacked);
        Assert.Equal(0, f.受到伤害);
        Engine.Run(4);
        Assert.Equal("结算", f.结算.GetComponent<Animator>().state);
        Assert.Equal("结算太极快", f.结算.transform.Find("结算/太极").GetComponent<Animator>().state);
        GameObject.Find("结算确定").GetComponent<Button>().onClick.Invoke();
        Engine.Run(2);
        Assert.True(G.主体.activeSelf && !G.是否战斗 && G.战斗实例 == null);
        // (The rewards as logged: the idle income may pay, or take, gold in the same frames.)
        Assert.True(G.修为 > xw || G.等级 > rank);
        Assert.Equal(steps + 1, G.道中计数);
        bool logged = false;
        foreach (Transform t in G.信息栏.transform)
        {
            logged |= t.Find("行动/次").GetComponent<Text>().text == "低级小鬼" && t.Find("行动/结果").GetComponent<Text>().text.StartsWith(", 获得了1 金币");
        }
        Assert.True(logged);
    }

    [Fact]
    public void BoardMovesAtItsEdges()
    {
        fightSystem f = Battle();
        Turn(f);
        // (row, column, direction 0 left 1 right 2 up 3 down) → where the soul ends; the same cell when
        // there is no cell that way.
        int[][] moves =
        {
            new[] { 1, 0, 0, 2, 0 }, new[] { 1, 4, 1, 2, 6 }, new[] { 1, 2, 2, 1, 2 }, new[] { 2, 0, 2, 1, 0 },
            new[] { 2, 6, 1, 3, 8 }, new[] { 2, 6, 2, 1, 4 }, new[] { 3, 0, 0, 3, 0 }, new[] { 3, 8, 1, 3, 8 },
            new[] { 3, 8, 2, 2, 6 }, new[] { 4, 4, 3, 6, 4 }, new[] { 6, 4, 2, 4, 4 }, new[] { 5, 3, 1, 5, 4 },
            new[] { 5, 7, 1, 5, 7 }, new[] { 4, 8, 3, 5, 7 }, new[] { 7, 8, 3, 8, 6 }, new[] { 8, 0, 3, 9, 0 },
            new[] { 8, 6, 3, 9, 4 }, new[] { 9, 0, 0, 8, 0 }, new[] { 9, 4, 1, 8, 6 }, new[] { 9, 2, 3, 9, 2 },
            new[] { 9, 0, 2, 8, 1 }, new[] { 7, 0, 0, 7, 0 },
        };
        foreach (int[] m in moves)
        {
            f.战斗魂.排 = m[0];
            f.战斗魂.列 = m[1];
            f.战斗魂.上一次移动 = -1;
            f.步数 = 5;
            f.移动(m[2]);
            Assert.Equal((m[3], m[4], m[3] == m[0] && m[4] == m[1] ? 5 : 4), (f.战斗魂.排, f.战斗魂.列, f.步数));
        }
    }

    [Fact]
    public void SoulThatStaysIsHitAndOneDraggedAwayIsNot()
    {
        fightSystem f = Battle();
        f.怪物S.血量 = f.怪物S.总血量 = 999;
        Turn(f);
        Assert.True(ToDodge(f));
        int 精力 = f.主角血量;
        for (int i = 0; i < 200 && f.状态 == 3; i++) Engine.Step();
        Assert.Equal(0, f.技能.transform.childCount);
        Engine.Run(2);
        Assert.True(f.受到伤害 > 0 && f.主角血量 == 精力 - f.受到伤害);
        Assert.Equal("魂反主角图1", f.魂反显示.transform.Find("图").GetComponent<Image>().sprite.name);

        Assert.Equal(1, f.当前角色);
        int 伤 = f.受到伤害;
        Turn(f);
        Assert.True(ToDodge(f));
        Assert.True(Dodge(f) > 0);
        Engine.Run(2);
        Assert.Equal(伤, f.受到伤害);
        Assert.Equal("魂反少女图0", f.魂反显示.transform.Find("图").GetComponent<Image>().sprite.name);
        Assert.Equal(2, f.当前角色);
    }

    [Fact]
    public void HeroDefeatedReturnsWithTheDamage()
    {
        fightSystem f = Battle();
        f.怪物S.血量 = f.怪物S.总血量 = 999;
        f.主角血量 = 1;
        int 精力 = G.主角血量, gold = G.金币;
        Turn(f);
        Assert.True(ToDodge(f));
        for (int i = 0; i < 300 && f.状态 != 99; i++) Engine.Step();
        Assert.Equal("关屏", f.关屏.GetComponent<Animator>().state);
        int 伤 = f.受到伤害;
        Engine.Run(2);
        Assert.True(G.战斗实例 == null && !G.是否战斗);
        Assert.Equal(Math.Max(0, 精力 - 伤), G.主角血量);
        Assert.Equal(gold, G.金币);
    }
}
