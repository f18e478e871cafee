using UnityEngine;
using UnityEngine.UI;

// The death part of scene 0 as the scene and prefab files would hold it: the game-over panel 游戏失败
// under the path's canvas, and the prefab 魂归 (the soul's return) with its fire prefabs. 魂归 is laid out
// in pixels: gm.切换魂归 puts it under GM at scale 1/192, so 192 of its units make one world unit and
// the camera 副相机 (orthographic size 5) sees ±2.8 world units across, where hunpo spawns its fires.
public static class SoulPrefab
{
    public static void Build(gm g, Transform ui)
    {
        // 游戏失败: 游戏结束 fills 信息/年 and 信息/失败对象 and plays 失败出; 魂归按钮 → 开始魂归 plays 失败退,
        // whose end sends 切换 to hunqie, which calls gm.切换魂归.
        GameObject 失败 = 界面("游戏失败", ui, 0, 0);
        失败.AddComponent<hunqie>();
        失败.AddComponent<Animator>().AddEvent("失败退", 1f, "切换");
        GameObject 信息 = 界面("信息", 失败.transform, 0, 200);
        界面("年", 信息.transform, 0, 60).AddComponent<Text>();
        界面("失败对象", 信息.transform, 0, -60).AddComponent<Text>();
        按钮("魂归按钮", 失败.transform, 0, -400, g, "开始魂归");
        g.游戏失败 = 失败;

        GameObject 魂归 = Engine.Prefab("魂归");
        GameObject 主体 = 物("主体", 魂归.transform, 0, 0);
        GameObject 副相机 = 物("副相机", 主体.transform, 0, -500, -10000);
        副相机.AddComponent<Camera>();
        副相机.SetActive(false);
        for (int i = 1; i <= 6; i++)
        {
            图(物(i.ToString(), 副相机.transform, i % 2 == 0 ? 450 : -450, 700 - i * 250), "鬼火背景");
        }
        // Below the view: the fires come up from here as the soul falls.
        GameObject 归魂点 = 物("归魂点", 副相机.transform, 0, -1100);

        GameObject 魂 = 物("拖尾粒子", 主体.transform, 0, 0);
        Rigidbody2D rb = 魂.AddComponent<Rigidbody2D>();
        rb.gravityScale = 0.1f;
        rb.drag = 1;
        CircleCollider2D 圈 = 魂.AddComponent<CircleCollider2D>();
        圈.radius = 50;
        圈.isTrigger = true;
        GameObject 拖尾1 = 物("Trail", 魂.transform, 0, 0);
        拖尾1.AddComponent<TrailRenderer>();
        GameObject 拖尾2 = 物("Trail (2)", 魂.transform, 0, 0);
        拖尾2.AddComponent<TrailRenderer>();
        foreach (string n in new[] { "Sparks_Along (1)", "Stars_Along (1)", "Glow_Along (1)" })
        {
            物(n, 魂.transform, 0, 0).AddComponent<ParticleSystem>();
        }
        图(物("dian", 魂.transform, 0, 0), "魂");
        图(物("dian (1)", 魂.transform, 0, 0), "魂光");

        // The opening, two levels under 主体: its default state ends in hunkai.删除, which starts the fall.
        GameObject 开 = 物("魂开动画", 物("魂开", 主体.transform, 0, 0).transform, 0, 0);
        开.AddComponent<hunkai>();
        Animator 开a = 开.AddComponent<Animator>();
        开a.defaultState = "魂开";
        开a.AddEvent("魂开", 2f, "删除");
        图(开, "魂开");

        GameObject 面 = 物("界面", 魂归.transform, 0, 0);
        面.AddComponent<Canvas>();
        hunpo h = 魂.AddComponent<hunpo>();
        按钮("退出魂归", 面.transform, 400, 850, h, "打开确定取消");
        GameObject 确定 = 界面("确定取消", 面.transform, 0, 0);
        确定.AddComponent<Animator>();
        按钮("直接退场", 确定.transform, -250, -100, h, "直接退场");
        按钮("继续", 确定.transform, 250, -100, h, "继续");
        按钮("广告复活", 确定.transform, 0, -300, h, "广告");
        GameObject 退场 = 界面("退场", 面.transform, 0, 0);
        退场.AddComponent<Animator>();

        h.拖尾1 = 拖尾1;
        h.拖尾2 = 拖尾2;
        h.副相机 = 副相机;
        h.归魂点 = 归魂点;
        h.背景鬼火 = new GameObject[0];
        h.确定取消 = 确定;
        h.退场 = 退场;
        h.坐标定位 = -500;
        h.比例 = 5000;
        h.发射间隔 = 1;
        h.最大间隔 = 2;
        h.最小间隔 = 0.4f;
        h.星火间隔 = 1;
        h.星火最大间隔 = 5;
        h.星火最小间隔 = 1;

        // The fires: 鬼火 hurts (种类 1), 人火 heals (种类 2; its 0–5 go dark once caught), 小火 is the
        // shed spark (类型 true: drifts sideways and shrinks), 星碎 the burst left on a caught fire.
        h.鬼火 = 火("鬼火", 1, 0);
        h.人火 = 火("人火", 2, 6);
        GameObject 小火 = Engine.Prefab("小火");
        suijimove 小 = 小火.AddComponent<suijimove>();
        小.类型 = true;
        小.种类 = 1;
        小.最小速度 = 0.2f;
        小.最大速度 = 1;
        小火.AddComponent<Rigidbody2D>().drag = 1;
        物("Trail", 小火.transform, 0, 0).AddComponent<TrailRenderer>();
        物("Trail (2)", 小火.transform, 0, 0).AddComponent<TrailRenderer>();
        图(小火, "小火");
        h.小火 = 小火;
        GameObject 星碎 = 图(Engine.Prefab("星碎"), "星碎");
        h.星碎 = new[] { 星碎, 星碎 };
        g.魂归 = 魂归;
    }

    // A fire that drifts for 10 s; suijimove takes its particle systems from the children 6 and 7.
    static GameObject 火(string name, int 种类, int 块数)
    {
        GameObject f = 图(Engine.Prefab(name), name);
        suijimove s = f.AddComponent<suijimove>();
        s.种类 = 种类;
        s.最小速度 = 0.5f;
        s.最大速度 = 2;
        s.part = new ParticleSystem[2];
        CircleCollider2D c = f.AddComponent<CircleCollider2D>();
        c.radius = 100;
        c.isTrigger = true;
        for (int i = 0; i < 块数; i++)
        {
            图(物(i.ToString(), f.transform, 0, 0), name + "焰");
        }
        物("6", f.transform, 0, 0).AddComponent<ParticleSystem>();
        物("7", f.transform, 0, 0).AddComponent<ParticleSystem>();
        return f;
    }

    static GameObject 物(string name, Transform parent, float x, float y, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject 界面(string name, Transform parent, float x, float y)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    static GameObject 按钮(string name, Transform parent, float x, float y, Object target, string method)
    {
        GameObject go = 界面(name, parent, x, y);
        go.AddComponent<Text>().text = name;
        go.AddComponent<Button>().onClick.AddPersistentListener(target, method);
        return go;
    }

    static GameObject 图(GameObject go, string sprite)
    {
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite);
        return go;
    }
}
