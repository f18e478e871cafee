/*
 * Holds the level table and moves the save between disk and the game state. initJson parses the
 * 关卡配置 text asset into JsonData. loadXinxi and writeXinxi copy every saved field between
 * xinxi.json and the gm component on the object named GM. Both directions use the same keys and
 * nesting, so a key added on one side must be added on the other. GM is looked up by name on each
 * call.
 */
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// On the object 不可销毁, which it keeps across scene loads. Holds the level table 关卡配置
/// (Resources/关卡配置) and reads and writes the save (xinxi.json in persistentDataPath) for the
/// gm of the object GM.
/// </summary>
public class JsonConfig : MonoBehaviour
{
    public JsonData 关卡配置;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    string 存档路径()
    {
        return Path.Combine(Application.persistentDataPath, "xinxi.json");
    }

    public void initJson()
    {
        // A missing 关卡配置 asset leaves Resources.Load returning null, so reading .text then throws.
        关卡配置 = JsonMapper.ToObject(Resources.Load<TextAsset>("关卡配置").text);
    }

    /// <summary>
    /// Reads the save into gm. With no save, gm keeps its defaults.
    /// </summary>
    public void loadXinxi()
    {
        // Without a save file gm is not even looked up, so no GM object is needed then.
        if (!File.Exists(存档路径()))
        {
            return;
        }
        gm g = GameObject.Find("GM").GetComponent<gm>();
        // Every key must be present with a value of the cast's type, or LitJson throws partway and
        // the fields already set keep their new values.
        JsonData d = JsonMapper.ToObject(File.ReadAllText(存档路径()));
        g.状态 = (int)d["状态"];
        g.等级 = (int)d["等级"];
        g.金币 = (int)d["金币"];
        g.修为 = (int)d["修为"];
        g.天道 = (int)d["天道"];
        g.关卡等级 = (int)d["关卡等级"];
        g.小关等级 = (int)d["小关等级"];
        g.主角攻击 = (int)d["主角攻击"];
        g.主角血量 = (int)d["主角血量"];
        g.最高攻击 = (int)d["最高攻击"];
        g.最高血量 = (int)d["最高血量"];
        g.死亡等级 = (int)d["死亡等级"];
        g.道中计数 = (int)d["道中计数"];
        g.当前位置x = (int)d["当前位置x"];
        // The current 属性 value goes in, so anything the save does not hold keeps its present
        // value.
        g.主角属性 = 读属性(d["主角属性"], g.主角属性);
        g.少女属性 = 读属性(d["少女属性"], g.少女属性);
        g.魅魔属性 = 读属性(d["魅魔属性"], g.魅魔属性);
        g.主角消耗 = 读消耗(d["主角消耗"]);
        g.少女消耗 = 读消耗(d["少女消耗"]);
        g.魅魔消耗 = 读消耗(d["魅魔消耗"]);
        g.挂机收益等级 = (int)d["挂机收益等级"];
        g.挂机效率等级 = (int)d["挂机效率等级"];
        g.秘宝获取等级 = (int)d["秘宝获取等级"];
        g.丹药获取等级 = (int)d["丹药获取等级"];
        g.支持开发等级 = (int)d["支持开发等级"];
        g.最终版本等级 = (int)d["最终版本等级"];
        JsonData rows = d["保存的关卡"];
        for (int i = 0; i < rows.Count; i++)
        {
            // Each row is read as exactly six entries, while writeXinxi writes each row's own
            // Count, so stored rows need at least six. g.保存的关卡 must already have as many rows of
            // six slots to receive them.
            for (int t = 0; t < 6; t++)
            {
                JsonData k = rows[i][t];
                mStr.保存信息 s;
                s.id = (int)k["id"];
                s.类型 = (int)k["类型"];
                s.名字 = (string)k["名字"];
                s.攻击 = (int)k["攻击"];
                s.血量 = (int)k["血量"];
                // 奖励 must be stored as JSON doubles, which writeXinxi supplies by widening both
                // components before adding them.
                s.奖励 = new Vector2((float)(double)k["奖励"][0], (float)(double)k["奖励"][1]);
                s.阶级 = (int)k["阶级"];
                s.怪物图 = (int)k["怪物图"];
                s.怪物类别 = (int)k["怪物类别"];
                g.保存的关卡[i][t] = s;
            }
        }
    }

    public void writeXinxi()
    {
        gm g = GameObject.Find("GM").GetComponent<gm>();
        JsonData d = new JsonData();
        d["状态"] = g.状态;
        d["等级"] = g.等级;
        d["金币"] = g.金币;
        d["修为"] = g.修为;
        d["天道"] = g.天道;
        d["关卡等级"] = g.关卡等级;
        d["小关等级"] = g.小关等级;
        d["主角攻击"] = g.主角攻击;
        d["主角血量"] = g.主角血量;
        d["最高攻击"] = g.最高攻击;
        d["最高血量"] = g.最高血量;
        d["死亡等级"] = g.死亡等级;
        d["道中计数"] = g.道中计数;
        d["当前位置x"] = g.当前位置x;
        d["主角属性"] = 写属性(g.主角属性);
        d["少女属性"] = 写属性(g.少女属性);
        d["魅魔属性"] = 写属性(g.魅魔属性);
        d["主角消耗"] = 写消耗(g.主角消耗);
        d["少女消耗"] = 写消耗(g.少女消耗);
        d["魅魔消耗"] = 写消耗(g.魅魔消耗);
        d["挂机收益等级"] = g.挂机收益等级;
        d["挂机效率等级"] = g.挂机效率等级;
        d["秘宝获取等级"] = g.秘宝获取等级;
        d["丹药获取等级"] = g.丹药获取等级;
        d["支持开发等级"] = g.支持开发等级;
        d["最终版本等级"] = g.最终版本等级;
        JsonData rows = new JsonData();
        // Marked as an array so that an empty list is still written as a JSON array.
        rows.SetJsonType(JsonType.Array);
        for (int i = 0; i < g.保存的关卡.Count; i++)
        {
            JsonData row = new JsonData();
            row.SetJsonType(JsonType.Array);
            for (int t = 0; t < g.保存的关卡[i].Count; t++)
            {
                mStr.保存信息 s = g.保存的关卡[i][t];
                JsonData k = new JsonData();
                k["id"] = s.id;
                k["类型"] = s.类型;
                // A null 名字 is written as an empty string and reads back as one.
                k["名字"] = s.名字 == null ? "" : s.名字;
                k["攻击"] = s.攻击;
                k["血量"] = s.血量;
                k["奖励"] = new JsonData();
                k["奖励"].Add((double)s.奖励.x);
                k["奖励"].Add((double)s.奖励.y);
                k["阶级"] = s.阶级;
                k["怪物图"] = s.怪物图;
                k["怪物类别"] = s.怪物类别;
                row.Add(k);
            }
            rows.Add(row);
        }
        d["保存的关卡"] = rows;
        // The folder is created in case it does not exist yet, and WriteAllText then replaces the
        // whole file.
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(存档路径(), d.ToJson());
    }

    static mStr.人物属性 读属性(JsonData k, mStr.人物属性 p)
    {
        p.洞悉 = (float)(double)k["洞悉"];
        p.身法 = (float)(double)k["身法"];
        p.感知 = (float)(double)k["感知"];
        p.行动 = (int)k["行动"];
        return p;
    }

    static JsonData 写属性(mStr.人物属性 p)
    {
        // Through decimal, so 0.05f is written as 0.05.
        JsonData k = new JsonData();
        // For example (double)0.05f alone is 0.05000000074505806. A NaN or infinite value makes
        // the decimal cast throw OverflowException.
        k["洞悉"] = (double)(decimal)p.洞悉;
        k["身法"] = (double)(decimal)p.身法;
        k["感知"] = (double)(decimal)p.感知;
        k["行动"] = p.行动;
        return k;
    }

    static mStr.消耗信息 读消耗(JsonData k)
    {
        mStr.消耗信息 c;
        c.洞悉次数 = (int)k["洞悉次数"];
        c.身法次数 = (int)k["身法次数"];
        c.感知次数 = (int)k["感知次数"];
        c.行动次数 = (int)k["行动次数"];
        return c;
    }

    static JsonData 写消耗(mStr.消耗信息 c)
    {
        JsonData k = new JsonData();
        k["洞悉次数"] = c.洞悉次数;
        k["身法次数"] = c.身法次数;
        k["感知次数"] = c.感知次数;
        k["行动次数"] = c.行动次数;
        return k;
    }
}
