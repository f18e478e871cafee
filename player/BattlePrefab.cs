using UnityEngine;
using UnityEngine.UI;

// The battle prefab 战斗模块 as the prefab file would hold it. It is laid out in canvas pixels (0,0 the
// screen's centre, y up): gm.切换战斗 puts it under 次要/UI at scale 1, and the canvas gives the world
// scale, as Unity's camera canvas does (1/192 for an orthographic size of 5), so the world points that
// fightRole and xiaohun aim at (the soul's landing area ±1.3, 0.7..3.2) fall on the yin-yang arena.
// Top: the monster; middle: the board and, under it, the arena; bottom: hero panels, the control plate
// (its centre at -560, where fightSystem's drag maps the mouse) and the cards.
public static class BattlePrefab
{
    public static GameObject Build()
    {
        GameObject 模块 = Engine.Prefab("战斗模块");
        // kapai reads the canvas size three levels above each card (card, 抽卡, 重置位置1, here).
        ((RectTransform)模块.AddComponent<RectTransform>()).sizeDelta = new Vector2(1080, 1920);
        fightSystem fs = 模块.AddComponent<fightSystem>();
        fs.重置位置 = new Canvas[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject c = 物("重置位置" + i, 模块.transform, 0, 0);
            ((RectTransform)c.transform).sizeDelta = new Vector2(1080, 1920);
            fs.重置位置[i] = c.AddComponent<Canvas>();
        }
        Transform 底层 = fs.重置位置[0].transform, 上层 = fs.重置位置[1].transform;

        // The monster: 怪物 (death animation) with the strike point 怪物, its picture and effect.
        fs.怪物 = 物("怪物", 底层, 0, 760);
        fs.怪物.AddComponent<Animator>().defaultState = "怪物待机";
        物("怪物", fs.怪物.transform, 0, 0);
        fs.怪物图 = 图(物("怪物图", fs.怪物.transform, 0, 0), "怪物图").gameObject;
        fs.怪物特效 = 物("怪物特效", fs.怪物.transform, 0, 0);
        fs.怪物特效.AddComponent<SpriteRenderer>().sprite = new Sprite("怪物特效");
        fs.怪物met = 材质("怪物met", 19);
        fs.bossmet = 材质("bossmet", 8);
        fs.超级神met = 材质("超级神met", 8);

        monster m = 物("怪物S", 底层, 0, 760).AddComponent<monster>();
        m.gameObject.AddComponent<Animator>();
        m.战斗 = fs;
        m.伤害 = 物("伤害", m.transform, 0, 0);
        m.伤害.AddComponent<Animator>().AddEvent("怪物大受伤", 0.8f, "大受伤完成");
        m.伤害.AddComponent<monsText>().mos = m;
        m.伤害显示 = 字(物("伤害显示", m.伤害.transform, 0, 100), "").gameObject;
        m.怪物说话 = 物("怪物说话", m.transform, 250, 60);
        m.怪物说话.AddComponent<Animator>().AddEvent("怪物大说话", 2f, "打开怪物死亡");
        m.怪物说话.AddComponent<gong>().战斗 = fs;
        字(物("1", m.怪物说话.transform, 0, 0), "");
        m.血条 = 物("血条", m.transform, 0, 140).AddComponent<Slider>();
        m.回溯 = 物("回溯", m.transform, 0, 140).AddComponent<Slider>();
        fs.怪物S = m;

        // The board: nine rows of 5, 7, 9, 9, 8, 9, 9, 7, 5 cells, 70 apart, row 1 at the top; row 5 has
        // the gap in the middle that 移动 steps across between rows 4 and 6.
        fs.棋盘 = 物("棋盘", 底层, 0, 370);
        fs.棋盘.AddComponent<Animator>();
        int[] 宽 = { 5, 7, 9, 9, 8, 9, 9, 7, 5 };
        GameObject[][] 排 = new GameObject[9][];
        for (int r = 0; r < 9; r++)
        {
            排[r] = new GameObject[宽[r]];
            for (int c = 0; c < 宽[r]; c++)
            {
                float x = (c - (宽[r] - 1) / 2f) * 70 + (r == 4 && c >= 4 ? 70 : 0) - (r == 4 ? 35 : 0);
                GameObject 格 = 物("战斗" + (r + 1) + c, fs.棋盘.transform, x, (4 - r) * 70);
                格.AddComponent<kuaiS>();
                字(物("值", 格.transform, 0, 0), "");
                排[r][c] = 格;
            }
        }
        fs.战斗1 = 排[0]; fs.战斗2 = 排[1]; fs.战斗3 = 排[2]; fs.战斗4 = 排[3]; fs.战斗5 = 排[4];
        fs.战斗6 = 排[5]; fs.战斗7 = 排[6]; fs.战斗8 = 排[7]; fs.战斗9 = 排[8];

        // The mirror over the board and the arena's base below it.
        fs.破镜与底 = new GameObject[2];
        fs.破镜与底[0] = 图(物("破镜与底0", 底层, 0, 370), "破镜").gameObject;
        fs.破镜与底[0].AddComponent<Animator>();
        fs.破镜与底[1] = 图(物("破镜与底1", 底层, 0, 370), "底").gameObject;
        fs.破镜与底[1].SetActive(false);

        // The arena: the yin-yang (the souls land in it, at scale 50) and the attacks, at the souls' scale.
        fs.阴阳玉 = 图(物("阴阳玉", 底层, 0, 370), "阴阳玉").gameObject;
        fs.阴阳玉.AddComponent<Animator>().defaultState = "阴阳转";
        fs.阴阳 = new[] { 图(物("阴阳0", fs.阴阳玉.transform, 0, 150), "阳").gameObject, 图(物("阴阳1", fs.阴阳玉.transform, 0, -150), "阴").gameObject };
        for (int i = 1; i <= 2; i++)
        {
            tongbuweizhi t = 图(物(i == 1 ? "阴光" : "阳光", 底层, 0, 370), i == 1 ? "阴光" : "阳光").gameObject.AddComponent<tongbuweizhi>();
            t.类型 = i;
            t.阴 = fs.阴阳[1];
            t.阳 = fs.阴阳[0];
        }
        GameObject 技能 = 物("技能", fs.阴阳玉.transform, 0, 0);
        技能.transform.localScale = new Vector3(50, 50, 50);
        fs.技能 = 技能.AddComponent<SkillSystem>();
        fs.技能.间隔 = 0.9f;
        fs.技能.预警 = 0.6f;
        fs.技能.攻击 = new[] { 飞刃(), 弹幕() };

        // Hero side: the turn marker over the three hero slots (where the souls return), the heroes with
        // their portraits (the _Clip fade: 0.1 every 0.05 s, 1.8 s, longer than the 1 s that unplayed
        // cards take to vanish, so the card left under 抽卡 is the played one), the panels.
        fs.标 = 图(物("标", 底层, -467, -409), "标").gameObject;
        fs.返回标记 = new GameObject[3];
        fs.人物 = new GameObject[3];
        fs.立绘 = new GameObject[3];
        string[] 名 = { "主角", "少女", "魅魔" };
        for (int i = 0; i < 3; i++)
        {
            fs.返回标记[i] = 图(物("返回标记" + i, 底层, -467 + 117 * i, -409), 名[i] + "头像").gameObject;
            fs.人物[i] = 物("人物" + i, 底层, 250, -200);
            fs.人物[i].SetActive(false);
            Image 立绘 = 图(物("立绘" + i, fs.人物[i].transform, 0, 0), 名[i] + "立绘");
            立绘.material = new Material("立绘" + i);
            立绘.material.SetFloat("_Clip", 3);
            fs.立绘[i] = 立绘.gameObject;
        }
        fs.立绘间隔 = 0.05f;
        fs.修改量 = 0.1f;
        GameObject 角色 = 物("角色", 模块.transform, 0, 0);
        图(物("少女", 角色.transform, 0, 0), "少女").gameObject.SetActive(false);
        图(物("魅魔", 角色.transform, 0, 0), "魅魔").gameObject.SetActive(false);

        fs.UI界面1 = 物("UI界面1", 底层, -250, -250);
        fs.UI界面1.AddComponent<Animator>();
        GameObject 信息 = 物("信息", fs.UI界面1.transform, 0, 0);
        字(物("攻击", 物("攻击", 信息.transform, 0, 40).transform, 60, 0), "");
        字(物("血量", 物("血量", 信息.transform, 0, -40).transform, 60, 0), "");
        fs.UI界面2 = 物("UI界面2", 底层, -250, -250);
        fs.UI界面2.AddComponent<Animator>();
        GameObject 一 = 物("1", fs.UI界面2.transform, 0, 0);
        字(物("步数", 一.transform, 0, 40), "");
        字(物("攻击", 一.transform, 0, -40), "");

        fs.魂反显示 = 物("魂反显示", 底层, -250, -100);
        fs.魂反显示.AddComponent<Animator>();
        图(物("图", fs.魂反显示.transform, -100, 0), "魂反");
        字(物("Text", fs.魂反显示.transform, 60, 0), "");
        fs.魂出显示 = 物("魂出显示", 底层, 250, -100);
        fs.魂出显示.AddComponent<Animator>();
        字(物("Text", fs.魂出显示.transform, 0, 0), "");
        fs.魂反主角图 = 图组("魂反主角图");
        fs.魂反少女图 = 图组("魂反少女图");
        fs.魂反魅魔图 = 图组("魂反魅魔图");

        // The control plate: 指示 and 盘子 at its centre, the direction pad (shown when the board opens).
        fs.操作盘 = 物("操作盘", 底层, 0, -560);
        图(物("指示", fs.操作盘.transform, 0, 0), "指示").gameObject.AddComponent<Animator>();
        GameObject 方向 = 物("方向", fs.操作盘.transform, 0, 0);
        方向.AddComponent<Animator>();
        方向.SetActive(false);
        string[] 键 = { "方向左", "方向右", "方向上", "方向下" };
        for (int i = 0; i < 4; i++)
        {
            GameObject b = 图(物(键[i], 方向.transform, i < 2 ? 220 * (2 * i - 1) : 0, i < 2 ? 0 : 220 * (5 - 2 * i)), 键[i]).gameObject;
            b.AddComponent<Button>().onClick.AddPersistentListener(fs, "移动", i);
        }
        物("盘子", fs.操作盘.transform, 0, 0);
        fs.对其速度 = 40;

        // Cards fly from 标志 (a sibling space of 抽卡) to their slots at the bottom.
        fs.抽卡 = 物("抽卡", 上层, 0, 0);
        fs.标志 = 物("标志", 上层, -540, -700);

        // Results: 结算/结算 with the record, the speakers, the taiji and the confirm button.
        fs.结算 = 物("结算", 上层, 0, 0);
        fs.结算.AddComponent<Animator>().AddEvent("结算", 0.5f, "打开太极");
        jiesuan js = fs.结算.AddComponent<jiesuan>();
        GameObject 结 = 物("结算", fs.结算.transform, 0, 0);
        GameObject 战绩 = 物("战绩", 结.transform, 0, 200);
        字(物("败方", 战绩.transform, 0, 150), "");
        字(物("说话", 战绩.transform, 0, 50), "");
        GameObject 成果 = 物("成果", 战绩.transform, 0, -50);
        字(物("修为", 成果.transform, -100, 0), "");
        字(物("金币", 成果.transform, 100, 0), "");
        图(物("少女", 结.transform, -300, 0), "少女胜利").gameObject.SetActive(false);
        图(物("魅魔", 结.transform, -300, 0), "魅魔胜利").gameObject.SetActive(false);
        js.太极 = 物("太极", 结.transform, 0, -200);
        js.太极.AddComponent<Animator>();
        图(物("结算确定", 结.transform, 0, -500), "确定").gameObject.AddComponent<Button>().onClick.AddPersistentListener(fs, "关闭结算");

        // The closing screen: its clip shuts the doors and hands the result back to the path.
        fs.关屏 = 物("关屏", 上层, 0, 0);
        Animator 关 = fs.关屏.AddComponent<Animator>();
        关.AddEvent("关屏", 0.3f, "关门音效");
        关.AddEvent("关屏", 1.5f, "返回");
        fs.关屏.AddComponent<gong>().战斗 = fs;

        // Per-hero prefabs: cards, fight souls, plates, soul gathering and burst effects, small souls.
        fs.卡牌 = new GameObject[3];
        fs.战斗魂主 = new GameObject[3];
        fs.盘子 = new GameObject[3];
        fs.聚魂 = new GameObject[3];
        fs.扩散 = new GameObject[3];
        fs.小小魂 = new GameObject[5];
        for (int i = 0; i < 3; i++)
        {
            GameObject 卡 = 图(预制("卡牌" + i), 名[i] + "卡牌").gameObject;
            kapai k = 卡.AddComponent<kapai>();
            k.类型 = i;
            k.卡牌类型 = 0;
            图(物("卡槽", 卡.transform, 0, 0), "卡槽").gameObject.AddComponent<kaCao>();
            fs.卡牌[i] = 卡;

            GameObject 魂 = 图(预制("战斗魂主" + i), 名[i] + "战魂").gameObject;
            fightRole f = 魂.AddComponent<fightRole>();
            f.速度 = 0.15f;
            f.间隔时间 = 0.2f;
            字(物("1", 物("1", 魂.transform, 0, 0).transform, 0, 0), "");
            物("2", 魂.transform, 0, 0).AddComponent<TrailRenderer>().time = 0;
            fs.战斗魂主[i] = 魂;

            GameObject 盘 = 图(预制("盘子" + i), 名[i] + "盘").gameObject;
            盘.AddComponent<Animator>().defaultState = "盘转";
            GameObject w = 物("w", 盘.transform, 0, 150);
            w.AddComponent<TrailRenderer>();
            物("1", 物("1", w.transform, 0, 0).transform, 0, 0).AddComponent<TrailRenderer>();
            fs.盘子[i] = 盘;

            fs.聚魂[i] = 图(预制("聚魂" + i), 名[i] + "聚魂").gameObject;
            fs.聚魂[i].AddComponent<zidongdst>().结束 = 1.5f;
            fs.扩散[i] = 图(预制("扩散" + i), 名[i] + "扩散").gameObject;
            fs.扩散[i].AddComponent<zidongdst>().结束 = 1f;
        }
        for (int i = 0; i < 5; i++)
        {
            GameObject 小 = 图(预制("小小魂" + i), i == 3 ? "小魂复" : i == 4 ? "伤魂" : 名[i] + "小魂").gameObject;
            if (i != 3)
            {
                小.AddComponent<xiaohun>();
                小.AddComponent<CircleCollider2D>().isTrigger = true;
                小.AddComponent<Rigidbody2D>().isKinematic = true;
            }
            fs.小小魂[i] = 小;
        }
        return 模块;
    }

    // A blade that drops from 4 units above the aimed point onto it over the warning (SkillSystem moves
    // it); it lands as its clip sounds, and the clip removes it.
    static GameObject 飞刃()
    {
        GameObject a = 图(预制("攻击0"), "飞刃").gameObject;
        a.transform.localPosition = new Vector3(0, 4, 0);
        a.AddComponent<CircleCollider2D>().isTrigger = true;
        a.AddComponent<skillM>().类型 = 1;
        Animator an = a.AddComponent<Animator>();
        an.defaultState = "飞刃";
        an.AddEvent("飞刃", 0.6f, "音效");
        an.AddEvent("飞刃", 0.7f, "删除");
        return a;
    }

    // A warning mark at the aimed point; when the warning is over its clip spawns the square 渐大方 under
    // 弹幕库 (copied from the template held in the inactive 模板, so it appears where the mark is).
    static GameObject 弹幕()
    {
        GameObject a = 图(预制("攻击1"), "预警").gameObject;
        shootSystem s = a.AddComponent<shootSystem>();
        s.弹幕库 = 物("弹幕库", a.transform, 0, 0);
        GameObject 模板 = 物("模板", a.transform, 0, 0);
        模板.SetActive(false);
        s.渐大方 = 图(物("渐大方", 模板.transform, 0, 0), "渐大方").gameObject;
        s.渐大方.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
        s.渐大方.GetComponent<BoxCollider2D>().isTrigger = true;
        a.AddComponent<skillM>().类型 = 2;
        Animator an = a.AddComponent<Animator>();
        an.defaultState = "弹幕";
        an.AddEvent("弹幕", 0.6f, "膨胀弹幕1");
        an.AddEvent("弹幕", 0.6f, "音效");
        an.AddEvent("弹幕", 0.9f, "删除");
        return a;
    }

    static GameObject 预制(string name)
    {
        GameObject go = Engine.Prefab(name);
        go.AddComponent<RectTransform>();
        return go;
    }

    static GameObject 物(string name, Transform parent, float x, float y)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static Image 图(GameObject go, string sprite)
    {
        Image i = go.AddComponent<Image>();
        i.sprite = new Sprite(sprite);
        return i;
    }

    static Text 字(GameObject go, string text)
    {
        Text t = go.AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Material[] 材质(string name, int n)
    {
        Material[] m = new Material[n];
        for (int i = 0; i < n; i++) m[i] = new Material(name + i);
        return m;
    }

    static Sprite[] 图组(string name) => new[] { new Sprite(name + "0"), new Sprite(name + "1") };
}
