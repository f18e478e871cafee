using UnityEngine;
using UnityEngine.UI;

// Scene 0, the path, as the scene and prefab files would hold it: the object GM (gm) with its camera, the
// path's canvas 主体 (rows, hero, HUD, log, shop, rest panel, buttons) and 次要/UI for the battle, and the
// prefabs gm instantiates (the two rows 方块组, the log entry 信息块, the shop entry 条目, 不可销毁). The
// canvases are laid out in pixels at 1/192 of a world unit, as a camera canvas under an orthographic
// camera of size 5: the rows' DOMove to world x 0 lands on the path's middle. Art is placeholder sprites.
public static class GameScene
{
    public static void Build()
    {
        GameObject GM = new GameObject("GM");
        gm g = GM.AddComponent<gm>();
        GameObject 相机 = new GameObject("Camera");
        相机.transform.SetParent(GM.transform, false);
        相机.transform.localPosition = new Vector3(0, 0, -10);
        g.相机 = 相机.AddComponent<Camera>();
        Transform ui = 画布("主体", GM.transform);
        g.主体 = ui.gameObject;
        g.次要 = new GameObject("次要");
        g.次要.transform.SetParent(GM.transform, false);
        画布("UI", g.次要.transform);
        g.次要.SetActive(false);

        // Values the scripts leave to the scene: the hero slides 30 px a physics step between columns; a
        // step is taken at most every 0.6 s, after the last row's 0.2 s slide and 0.25 s removal. (移动速度
        // and 生成位置 are not read; gm rolls 挂机间隔 again at start.)
        g.移动速度 = 30;
        g.移动速度2 = 30;
        g.冷却时间 = 0.6f;
        g.挂机间隔 = 10;
        g.生成位置 = new Vector2(0, 310);

        g.方块图 = 图组("方块图", 11);
        g.怪物图 = 图组("怪物图", 19);
        g.boss图 = 图组("boss图", 8);
        g.超级神图 = 图组("超级神图", 4);
        g.背景图 = 图组("背景图", 2);
        g.图像400 = 图组("图像400", 3);
        g.方块组 = new[] { 行("方块组0", g), 行("方块组1", g) };

        // The road: the hero at its origin's height (gm moves it toward (x, 0) but applies only x), at
        // column 3 (x -90); the rows under 方块 from slot 0 (y -180, 220 px above the hero) to slot 8.
        Transform 道路 = 物("道路", ui, 0, -500).transform;
        g.方块 = 物("方块", 道路, 0, 400);
        g.主角 = 物("主角", 道路, -90, 0);
        字("攻击", g.主角.transform, -60, -80);
        字("血量", g.主角.transform, 60, -80);
        字("名称", g.主角.transform, 0, 80);
        图("底座", g.主角.transform, 0, -100, "底座");
        g.角色响应 = 动(物("角色响应", g.主角.transform, 0, 0));

        // The HUD: 灵力 and 精力 ride on the taiji's points 1 and 2 (gm.同步属性位置).
        Transform hud = 物("HUD", ui, 0, 800).transform;
        g.旋转太极 = 图("旋转太极", hud, 0, 0, "旋转太极").gameObject;
        物("1", g.旋转太极.transform, -80, 0);
        物("2", g.旋转太极.transform, 80, 0);
        g.灵力t = 字("灵力t", 物("灵力", hud, -80, 0).transform, 0, 0);
        g.精力t = 字("精力t", 物("精力", hud, 80, 0).transform, 0, 0);
        g.修为t = 字("修为t", hud, -400, 60);
        g.金币t = 字("金币t", hud, -400, 0);
        g.天道t = 字("天道t", hud, 400, 60);
        g.上称谓 = 字("上称谓", hud, 0, 100);
        g.下一次天道 = 字("下一次天道", hud, 400, 0);
        g.天道显示 = 条("天道显示", hud, -60);
        g.天劫显示 = 条("天劫显示", hud, -90);
        g.神道显示 = 条("神道显示", hud, -120);

        g.信息栏 = 物("信息栏", ui, 0, 500);
        g.信息块 = Engine.Prefab("信息块");
        g.信息块.AddComponent<RectTransform>();
        Transform 行动 = 物("行动", g.信息块.transform, 0, 0).transform;
        foreach (string n in new[] { "头", "主", "行为", "次", "结果" }) 字(n, 行动, 0, 0);
        foreach (string n in new[] { "系统", "续" })
        {
            GameObject s = 物(n, g.信息块.transform, 0, 0);
            字("描述", s.transform, 0, 0);
            s.SetActive(false);
        }

        g.开场 = 动(物("开场", ui, 0, 0));
        g.图像提示 = 动(物("图像提示", ui, 0, 200));
        图("1", g.图像提示.transform, 0, 0, null);

        // The handles: the three steps and the rest button (gm.游戏结束 hides both).
        g.把柄 = new[] { 物("把柄0", ui, 0, -800), 物("把柄1", ui, 400, -650) };
        g.左按钮 = 动(钮("左按钮", g.把柄[0].transform, -300, 0, g, "前进", 1));
        g.中按钮 = 动(钮("中按钮", g.把柄[0].transform, 0, 0, g, "前进", 2));
        g.右按钮 = 动(钮("右按钮", g.把柄[0].transform, 300, 0, g, "前进", 3));
        钮("休息按钮", g.把柄[1].transform, 0, 0, g, "打开休息");
        for (int i = 1; i <= 5; i++) 钮("GM" + i, ui, -480 + 160 * i, 920, g, "GM加属性", i);

        // The shop: gm fills 条目 with copies of the prefab 条目, named 0…4.
        g.商城 = 动(物("商城", ui, 0, 0));
        字("名称", g.商城.transform, 0, 300);
        foreach (string n in new[] { "描述寺庙", "描述城镇", "描述道馆" }) 图(n, g.商城.transform, 0, 200, n);
        物("条目", g.商城.transform, 0, 100);
        钮("商城退", g.商城.transform, 0, -500, g, "商城退");
        g.条目 = Engine.Prefab("条目");
        g.条目.AddComponent<RectTransform>();
        shopEntry e = g.条目.AddComponent<shopEntry>();
        字("名", g.条目.transform, -200, 0);
        字("消耗", g.条目.transform, 100, 0);
        钮("购买", g.条目.transform, 250, 0, null, null);            // shopEntry.Start adds its listener
        钮("广告", g.条目.transform, 400, 0, e, "观看广告");

        // The rest panel: tabs 人物 属性 增值 (人物 opens first), the 24 upgrades on 属性, gold and ad buys on 增值.
        g.休息 = 动(物("休息", ui, 0, 0));
        g.休息秘宝 = 字("休息秘宝", g.休息.transform, -200, 700);
        g.休息丹药 = 字("休息丹药", g.休息.transform, 200, 700);
        钮("关闭休息", g.休息.transform, 450, 800, g, "关闭休息");
        g.休息下ui = 物("休息下ui", g.休息.transform, 0, -800);
        string[] 页 = { "人物", "属性", "增值" };
        for (int i = 0; i < 3; i++) 动(钮(页[i], g.休息下ui.transform, -300 + 300 * i, 0, g, "打开" + 页[i]));
        g.休息人物 = 动(物("休息人物", g.休息.transform, 0, 0));
        g.休息属性 = 动(物("休息属性", g.休息.transform, 0, 0));
        g.休息增值 = 动(物("休息增值", g.休息.transform, 0, 0));
        string[] 角色 = { "少女", "主角", "魅魔" }, 属性 = { "洞悉", "身法", "感知", "行动" };
        for (int r = 0; r < 3; r++)
        {
            GameObject[] 栏 = new GameObject[10];
            for (int k = 0; k < 10; k++) 栏[k] = 字(角色[r] + "属性栏" + k, g.休息属性.transform, -400 + 300 * r, 500 - 80 * k).gameObject;
            for (int a = 0; a < 4; a++)
                for (int t = 0; t < 2; t++)
                    钮(角色[r] + 属性[a] + t, g.休息属性.transform, -300 + 300 * r + 80 * t, 340 - 80 * a, g, 角色[r] + "增加" + 属性[a], t);
            if (r == 0) g.少女属性栏 = 栏; else if (r == 1) g.主角属性栏 = 栏; else g.魅魔属性栏 = 栏;
        }
        g.增值提示 = 动(物("增值提示", g.休息.transform, 0, 0));
        字("1", 物("1", g.增值提示.transform, 0, 0).transform, 0, 0);
        g.增值G = 物("增值G", g.休息增值.transform, 0, 0);
        for (int i = 1; i <= 6; i++)
        {
            Transform 项 = 物(i.ToString(), g.增值G.transform, 0, 500 - 150 * i).transform;
            字("1", 项, -200, 0);
            if (i <= 2) 字("金币", 项, 0, 0);
            if (i == 3 || i == 4) 字("2", 项, 0, 0);
            if (i == 1) 钮("收益购买", 项, 200, 0, g, "金币购买探索收益");
            if (i == 2) 钮("效率购买", 项, 200, 0, g, "金币购买探索效率");
            钮("广告" + (i + 1), 项, 400, 0, g, "广告购买", i + 1);
        }

        g.不可销毁 = Engine.Prefab("不可销毁");
        g.不可销毁.AddComponent<JsonConfig>();
        g.不可销毁.AddComponent<textConfig>();
        g.不可销毁.AddComponent<vidoeScenes>();
        g.不可销毁.AddComponent<interstitialScenes>();

        g.战斗模块 = BattlePrefab.Build();
        SoulPrefab.Build(g, ui);
    }

    // A row prefab: blockPos (its Animator plays the scan's 闪烁) and the tiles 1…6, each a block with
    // 背景/遮罩/图, 攻击, 血量, 名称, 标, www, 单独 and 底 (the last two shown by kind).
    static GameObject 行(string name, gm g)
    {
        GameObject row = Engine.Prefab(name);
        row.AddComponent<RectTransform>();
        row.AddComponent<blockPos>();
        row.AddComponent<Animator>();
        for (int i = 1; i <= 6; i++)
        {
            Transform 块 = 物(i.ToString(), row.transform, -630 + 180 * i, 0).transform;
            块.gameObject.AddComponent<block>();
            图("www", 块, 0, 0, null).sprite = g.背景图[0];
            图("图", 物("遮罩", 图("背景", 块, 0, 0, name).transform, 0, 0).transform, 0, 0, null);
            字("攻击", 块, -50, -60);
            字("血量", 块, 50, -60);
            字("名称", 块, 0, 70);
            图("标", 块, 60, 60, "标");
            字("单独", 块, 0, -60).gameObject.SetActive(false);
            图("底", 块, 0, -80, "底").gameObject.SetActive(false);
        }
        return row;
    }

    static Transform 画布(string name, Transform parent)
    {
        GameObject c = 物(name, parent, 0, 0);
        c.AddComponent<Canvas>();
        c.transform.localScale = Vector3.one / 192f;
        return c.transform;
    }

    static GameObject 物(string name, Transform parent, float x, float y)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    static Text 字(string name, Transform parent, float x, float y)
    {
        return 物(name, parent, x, y).AddComponent<Text>();
    }

    static Image 图(string name, Transform parent, float x, float y, string sprite)
    {
        Image i = 物(name, parent, x, y).AddComponent<Image>();
        if (sprite != null) i.sprite = new Sprite(sprite);
        return i;
    }

    // A shader bar: its own material, whose _Clip gm sets.
    static GameObject 条(string name, Transform parent, float y)
    {
        Image i = 图(name, parent, 0, y, name);
        i.material = new Material(name);
        return i.gameObject;
    }

    static GameObject 钮(string name, Transform parent, float x, float y, Object target, string method, object arg = null)
    {
        GameObject b = 图(name, parent, x, y, name).gameObject;
        Button button = b.AddComponent<Button>();
        if (target != null) button.onClick.AddPersistentListener(target, method, arg);
        return b;
    }

    static GameObject 动(GameObject go)
    {
        go.AddComponent<Animator>();
        return go;
    }

    static Sprite[] 图组(string name, int n)
    {
        Sprite[] s = new Sprite[n];
        for (int i = 0; i < n; i++) s[i] = new Sprite(name + i);
        return s;
    }
}
