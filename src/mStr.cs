using UnityEngine;

/// <summary>
/// The game's data structs: character stats, the saved tiles, the map module rows, the log
/// entries and the upgrade costs and steps.
/// </summary>
public class mStr
{
    public struct 人物属性
    {
        public int 灵力;
        public int 精力;
        public float 洞悉;
        public float 身法;
        public float 感知;
        public int 行动;
    }

    public struct 保存信息
    {
        public int id;
        public int 类型;
        public string 名字;
        public int 攻击;
        public int 血量;
        public Vector2 奖励;
        public int 阶级;
        public int 怪物图;
        public int 怪物类别;
    }

    /// <summary>One row of a map module: the tile kinds of columns 1 to 6.</summary>
    public struct 模块信息
    {
        public int 类型1;
        public int 类型2;
        public int 类型3;
        public int 类型4;
        public int 类型5;
        public int 类型6;
    }

    public struct 商品信息
    {
    }

    public struct 信息体
    {
        public string 信息;
        public Color 颜色;
    }

    public struct 消耗信息
    {
        public int 洞悉次数;
        public int 身法次数;
        public int 感知次数;
        public int 行动次数;
    }

    public struct 属性增值
    {
        public float 洞悉升值;
        public float 身法升值;
        public float 感知升值;
        public int 行动升值;
    }
}
