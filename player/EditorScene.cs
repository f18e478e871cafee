using UnityEngine;
using UnityEngine.UI;

// Scene 1, the level editor, as the scene file would hold it: Main Camera (perspective) looking at the
// grid that 中心 (Mapdir) builds at z = 0 from its eleven tile prefabs; the UI in screen pixels under
// Canvas, kept off the 6x10 grid: 选择1 … 选择11 along the top, the other buttons and the Texts down the
// right, the level list 关卡选择/关卡列表 with its template button 1 at the bottom.
public static class EditorScene
{
    static readonly string[] 种类 = { "怪物", "攻击", "血量", "陷阱", "宝藏", "空地", "寺庙", "道馆", "城镇", "魅魔", "少女" };

    public static void Build()
    {
        var cam = new GameObject("Main Camera").AddComponent<Camera>();
        cam.orthographic = false;
        cam.transform.position = new Vector3(1, 0, -10);

        var m = new GameObject("中心").AddComponent<Mapdir>();
        m.camera = cam.gameObject;
        m.当前关卡类型 = 1;
        m.宽 = 6;
        m.高 = 10;
        var 模板 = new GameObject[11];
        for (int i = 0; i < 11; i++)
        {
            GameObject p = 模板[i] = Engine.Prefab(种类[i]);
            var sr = p.AddComponent<SpriteRenderer>();
            sr.sprite = new Sprite(种类[i]);
            sr.color = new Color((i + 1) / 11f, 1 - i / 11f, i % 2);
            p.AddComponent<kuai>().模块类型 = i + 1;
            p.AddComponent<BoxCollider2D>();
        }
        (m.怪物, m.攻击, m.血量, m.陷阱, m.宝藏, m.空地) = (模板[0], 模板[1], 模板[2], 模板[3], 模板[4], 模板[5]);
        (m.寺庙, m.道馆, m.城镇, m.魅魔, m.少女) = (模板[6], 模板[7], 模板[8], 模板[9], 模板[10]);

        Transform canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas)).transform;
        ((RectTransform)canvas).sizeDelta = new Vector2(1080, 1920);
        canvas.position = new Vector3(540, 960, 0);
        for (int i = 1; i <= 11; i++) Btn("选择" + i, canvas, 49 + 98 * (i - 1), 1870, 90, m, "选择", i, 种类[i - 1]);
        string[] 右列 = { "当前关卡ID", "关卡输入", "确定关卡", "下一关", "打开关卡选择", "X", "Y", "设置XY", "保存", "GetFiles", "SelectFile" };
        for (int i = 0; i < 右列.Length; i++)
        {
            string n = 右列[i];
            if (n == "当前关卡ID" || n == "关卡输入" || n == "X" || n == "Y")
            {
                Text t = Ui<Text>(n, canvas, 976, 1700 - 100 * i, 200);
                if (n == "当前关卡ID") m.当前关卡ID = t; else if (n == "关卡输入") m.关卡输入 = t; else if (n == "X") m.X = t; else m.Y = t;
            }
            else Btn(n, canvas, 976, 1700 - 100 * i, 200, m, n, null, n);
        }

        var 选择 = Ui<Animator>("关卡选择", canvas, 540, 60, 1080);
        选择.defaultState = "编辑器关闭";
        m.关卡选择 = 选择.gameObject;
        m.关卡选择ccontent = Ui<RectTransform>("关卡列表", 选择.transform, 540, 60, 1080).gameObject;
        Button b1 = Btn("1", m.关卡选择ccontent.transform, 100, 60, 150, null, null, null, "1");
        b1.gameObject.AddComponent<lvChange>().中心 = m.gameObject;
        b1.onClick.AddPersistentListener(b1.GetComponent<lvChange>(), "选择关卡");
        m.关卡选择button = b1.gameObject;
    }

    static T Ui<T>(string name, Transform parent, float x, float y, float w) where T : Component
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        go.transform.position = new Vector3(x, y, 0);
        ((RectTransform)go.transform).sizeDelta = new Vector2(w, 90);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>A Button with an Image and a child Text label; the persistent listener calls target.method(arg).</summary>
    static Button Btn(string name, Transform parent, float x, float y, float w, Object target, string method, object arg, string label)
    {
        var b = Ui<Button>(name, parent, x, y, w);
        b.gameObject.AddComponent<Image>();
        Ui<Text>("Text", b.transform, x, y, w).text = label;
        if (target != null) b.onClick.AddPersistentListener(target, method, arg);
        return b;
    }
}
