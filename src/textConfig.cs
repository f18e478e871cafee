/*
 * Turns small integers into fixed Chinese display text, colours and numbers, drawing most of those
 * integers with UnityEngine.Random.Range. Methods that take a level first pick a window of indices
 * that slides upward as the level rises, then either map the drawn index through their own switch
 * or hand it to a shared index-to-name table (宝藏丹药返回, 宝藏秘宝返回). 获取关卡怪物随机 and 获取怪物信息 are the one
 * pair split across two public calls: the first draws the index and the second names it. The
 * colour methods fold every level above 7 into one shared case, and 商品随机 and 获取次数消耗 compute
 * numbers rather than text. None of the methods reads or writes a field, so the only state they
 * share is the engine's global random generator, and they can be called in any order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from MonoBehaviour, so an instance lives on a scene object. Its Start and Update bodies
/// are empty, so nothing runs per frame, and all work happens when another script calls one of the
/// public methods.
/// </summary>
public class textConfig : MonoBehaviour
{
    public gm _gm;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Maps levels 1 through 15 straight to one title each, with no randomness. Any other value,
    /// including 0, negatives and 16 or more, falls to the default, which returns the same title as
    /// level 1.
    /// </summary>
    public string 获取等级称谓(int 人物等级)
    {
        switch (人物等级)
        {
            case 1:
                return "闻道者";
            case 2:
                return "筑基者";
            case 3:
                return "元婴者";
            case 4:
                return "金丹者";
            case 5:
                return "散仙";
            case 6:
                return "天仙";
            case 7:
                return "下位神仙";
            case 8:
                return "仙人";
            case 9:
                return "至尊仙人";
            case 10:
                return "人道天尊";
            case 11:
                return "鬼道天尊";
            case 12:
                return "地道天尊";
            case 13:
                return "天道天尊";
            case 14:
                return "大罗神仙";
            case 15:
                return "创世神";
            default:
                return "闻道者";
        }
    }
    public string 获取遗迹名()
    {
        // Unity's integer Random.Range excludes its upper bound, so this draws 1 through 30. Any
        // drawn value without a case of its own takes the default, which repeats case 1's name.
        int 随机 = Random.Range(1, 31);

        switch (随机)
        {
            case 1:
                return "山洞";
            case 2:
                return "秦始皇";
            case 3:
                return "水帘洞";
            case 4:
                return "魔窟";
            case 5:
                return "天煌山";
            case 6:
                return "亡灵";
            case 7:
                return "火焰山";
            case 8:
                return "冥界";
            case 9:
                return "仙女洞";
            case 10:
                return "八仙崖";
            case 11:
                return "黄河";
            case 12:
                return "熔岩";
            case 13:
                return "冰窟";
            case 14:
                return "风来穴";
            case 16:
                return "青鸾";
            case 17:
                return "雷霆崖";
            case 18:
                return "青龙墓穴";
            case 19:
                return "黄龙墓穴";
            case 20:
                return "荒芜之境";
            case 21:
                return "万年古树";
            case 22:
                return "神王岭";
            case 23:
                return "八神阉";
            case 24:
                return "玉龙";
            case 25:
                return "寡妇村";
            case 26:
                return "破旧小屋";
            case 27:
                return "龙骨";
            case 28:
                return "陨石坑";
            case 29:
                return "万狐朝拜";
            case 30:
                return "无望坡";
            default:
                return "山洞";
        }
    }
    public string 获取宝藏负面信息()
    {
        // Range(1, 20) yields 1 through 19, the same span the cases cover.
        int 随机 = Random.Range(1, 20);

        switch (随机)
        {
            case 1:
                return "踩到了 狗屎";
            case 2:
                return "遭遇 强盗, 忙乱招架";
            case 3:
                return "掉进 粪坑";
            case 4:
                return "偶遇 灵兽, 四处乱窜";
            case 5:
                return "偶遇 恶灵, 四处乱窜";
            case 6:
                return "偶遇 黑寡妇, 慌忙逃走";
            case 7:
                return "遭遇 神战, 凡人遭殃";
            case 8:
                return "踩到 香蕉皮";
            case 9:
                return "脚突然一滑";
            case 10:
                return "突然下起了酸雨";
            case 11:
                return "突然下起了冰雹";
            case 12:
                return "被蛇缠住, 侥幸逃脱";
            case 13:
                return "遇到贫农, 好心施舍";
            case 14:
                return "遭遇恶战, 不敌";
            case 15:
                return "直到膝盖中了一箭";
            case 16:
                return "路遇老人, 惨遭碰瓷";
            case 17:
                return "摔了一跤";
            case 18:
                return "路遇地狱三头犬";
            case 19:
                return "天空出现一群白衣天屎";
            default:
                return "踩到了狗屎";
        }
    }
    /// <summary>
    /// Picks a pill name whose index window depends on the level, then resolves the index through
    /// 宝藏丹药返回. Each call consumes exactly one random draw for levels 1 to 7 and none otherwise.
    /// </summary>
    public string 获取宝藏丹药信息(int 关卡等级)
    {
        int 随机;
        // The windows overlap and slide upward, so a higher level can still yield some lower-level
        // pills. For example, level 3 uses Range(4, 9), i.e. 4 to 8, which shares 4 and 5 with
        // level 2's window of 2 to 5.
        if (关卡等级 == 1)
        {
            随机 = Random.Range(1, 3);
            return 宝藏丹药返回(随机);
        }
        if (关卡等级 == 2)
        {
            随机 = Random.Range(2, 6);
            return 宝藏丹药返回(随机);
        }
        if (关卡等级 == 3)
        {
            随机 = Random.Range(4, 9);
            return 宝藏丹药返回(随机);
        }
        if (关卡等级 == 4)
        {
            // Level 4 spans 6 to 11 and level 5 spans 8 to 14, so indices 8 to 11 can come from
            // either level.
            随机 = Random.Range(6, 12);
            return 宝藏丹药返回(随机);
        }
        if (关卡等级 == 5)
        {
            随机 = Random.Range(8, 15);
            return 宝藏丹药返回(随机);
        }
        if (关卡等级 == 6)
        {
            随机 = Random.Range(11, 20);
            return 宝藏丹药返回(随机);
        }
        if (关卡等级 == 7)
        {
            // Level 7 spans 15 to 24, the highest window, so its weakest possible result still
            // comes from the top part of the table.
            随机 = Random.Range(15, 25);
            return 宝藏丹药返回(随机);
        }
        // Levels outside 1 to 7, including 0 and negatives, skip the draw and return the same name
        // that index 2 gives in 宝藏丹药返回.
        return "生火丹";
    }
    /// <summary>
    /// Shared index-to-name table for pills. Callers may pass any int, and anything outside 1 to 25
    /// returns the name at index 2, matching the fallback in 获取宝藏丹药信息.
    /// </summary>
    public string 宝藏丹药返回(int s)
    {
        switch (s)
        {
            case 1:
                return "雪莲丹";
            case 2:
                return "生火丹";
            case 3:
                return "八纹青灵丹";
            case 4:
                return "破瘴丹";
            case 5:
                return "百草丹";
            case 6:
                return "冰魄丹";
            case 7:
                return "聚气丹";
            case 8:
                return "精元丹";
            case 9:
                return "灵魄丹";
            case 10:
                return "化形丹";
            case 11:
                return "金乌丹";
            case 12:
                return "八宝丹";
            case 13:
                return "忘忧丹";
            case 14:
                return "菩提丹";
            case 15:
                return "炼骨丹";
            case 16:
                return "金髓丹";
            case 17:
                return "长生不老丹";
            case 18:
                return "皇极丹";
            case 19:
                return "噬生丹";
            case 20:
                return "九阳还生丹";
            case 21:
                return "千草还魂丹";
            case 22:
                return "纯阳丹";
            case 23:
                return "赤血丹";
            case 24:
                return "天香续命丹";
            case 25:
                return "翡翠丹";
            default:
                return "生火丹";
        }
    }
    public string 获取寺庙名()
    {
        // Draws 1 through 12, one value per case.
        int 随机 = Random.Range(1, 13);

        switch (随机)
        {
            case 1:
                return "大悲古寺";
            case 2:
                return "南山寺";
            case 3:
                return "大理寺";
            case 4:
                return "太常寺";
            case 5:
                return "寒山寺";
            case 6:
                return "灵隐寺";
            case 7:
                return "净慈寺";
            case 8:
                return "极乐寺";
            case 9:
                return "观音堂";
            case 10:
                return "灵鹫庵";
            case 11:
                return "广济寺";
            case 12:
                return "龙泉寺";
            default:
                return "大悲古寺";
        }
    }
    public string 获取庙宇名()
    {
        // Same 1 through 12 draw as 获取寺庙名, but over a separate list; its default repeats case 1's
        // name.
        int 随机 = Random.Range(1, 13);

        switch (随机)
        {
            case 1:
                return "青浦山";
            case 2:
                return "龙道观";
            case 3:
                return "三清观";
            case 4:
                return "重阳宫";
            case 5:
                return "永乐宫";
            case 6:
                return "白云宫";
            case 7:
                return "茅山院";
            case 8:
                return "万寿宫";
            case 9:
                return "太清宫";
            case 10:
                return "妈祖庙";
            case 11:
                return "玉清观";
            case 12:
                return "城隍庙";
            default:
                return "青浦山";
        }
    }
    public string 获取城镇名()
    {
        // Draws 1 through 12. Unlike the other name pickers, its default returns case 12's name
        // rather than case 1's.
        int 随机 = Random.Range(1, 13);

        switch (随机)
        {
            case 1:
                return "青山镇";
            case 2:
                return "凤凰城";
            case 3:
                return "五行镇";
            case 4:
                return "安善城";
            case 5:
                return "苍桐镇";
            case 6:
                return "茶树镇";
            case 7:
                return "枣庄";
            case 8:
                return "临安镇";
            case 9:
                return "盛京镇";
            case 10:
                return "末央镇";
            case 11:
                return "楼兰镇";
            case 12:
                return "兰亭镇";
            default:
                return "兰亭镇";
        }
    }
    /// <summary>
    /// Works like 获取宝藏丹药信息 but resolves through 宝藏秘宝返回, and its upper windows start higher. Level 4
    /// begins at 7, level 6 at 13 and level 7 at 17.
    /// </summary>
    public string 获取宝藏秘宝信息(int 关卡等级)
    {
        int 随机;
        if (关卡等级 == 1)
        {
            随机 = Random.Range(1, 3);
            return 宝藏秘宝返回(随机);
        }
        if (关卡等级 == 2)
        {
            随机 = Random.Range(2, 6);
            return 宝藏秘宝返回(随机);
        }
        if (关卡等级 == 3)
        {
            随机 = Random.Range(4, 9);
            return 宝藏秘宝返回(随机);
        }
        if (关卡等级 == 4)
        {
            随机 = Random.Range(7, 12);
            return 宝藏秘宝返回(随机);
        }
        if (关卡等级 == 5)
        {
            // Level 5 spans 8 to 14 while level 6 spans 13 to 19, so only indices 13 and 14 are
            // shared between those two levels.
            随机 = Random.Range(8, 15);
            return 宝藏秘宝返回(随机);
        }
        if (关卡等级 == 6)
        {
            随机 = Random.Range(13, 20);
            return 宝藏秘宝返回(随机);
        }
        if (关卡等级 == 7)
        {
            随机 = Random.Range(17, 25);
            return 宝藏秘宝返回(随机);
        }
        // Levels outside 1 to 7 skip the draw and return index 1's name, the same string as
        // 宝藏秘宝返回's default.
        return "八卦炉";
    }
    /// <summary>
    /// Shared index-to-name table for 获取宝藏秘宝信息. Any index outside 1 to 25 returns the name at index
    /// 1.
    /// </summary>
    public string 宝藏秘宝返回(int s)
    {
        switch (s)
        {
            case 1:
                return "八卦炉";
            case 2:
                return "巨阙剑";
            case 3:
                return "照妖镜";
            case 4:
                return "番天印";
            case 5:
                return "定风珠";
            case 6:
                return "长虹锁";
            case 7:
                return "七宝玲珑塔";
            case 8:
                return "清净琉璃瓶";
            case 9:
                return "紫金葫芦";
            case 10:
                return "捆仙绳";
            case 11:
                return "风火轮";
            case 12:
                return "混天绫";
            case 13:
                return "阴阳剑";
            case 14:
                return "莫邪宝剑";
            case 15:
                return "遁龙桩";
            case 16:
                return "降魔杵";
            case 17:
                return "乾坤弓";
            case 18:
                return "开天珠";
            case 19:
                return "混元宝珠";
            case 20:
                return "八卦云光帕";
            case 21:
                return "青云剑";
            case 22:
                return "四元琵琶";
            case 23:
                return "宝莲灯";
            case 24:
                return "混元金斗";
            case 25:
                return "轩辕剑";
            default:
                return "八卦炉";
        }
    }
    /// <summary>
    /// Uses only two tiers. Any level of 3 or less, including 0 and negatives, takes the short
    /// list, and every higher level takes the long list.
    /// </summary>
    public string 获取陷阱信息(int 关卡等级)
    {
        int 随机;
        if (关卡等级 <= 3)
        {

            // Draws 1 through 6, so each of the six basic traps has a 1 in 6 chance.
            随机 = Random.Range(1, 7);
            switch (随机)
            {
                case 1:
                    return "茅坑";
                case 2:
                    return "蜘蛛洞";
                case 3:
                    return "沼泽";
                case 4:
                    return "捕兽夹";
                case 5:
                    return "坠石阵";
                case 6:
                    return "火箭阵";
                default:
                    return "茅坑";
            }
        }
        else
        {
            // Draws 1 through 15. Cases 1 to 6 repeat the short list, so basic traps stay possible
            // at higher levels, each dropping to a 1 in 15 chance.
            随机 = Random.Range(1, 16);
            switch (随机)
            {
                case 1:
                    return "茅坑";
                case 2:
                    return "蜘蛛洞";
                case 3:
                    return "沼泽";
                case 4:
                    return "捕兽夹";
                case 5:
                    return "坠石阵";
                case 6:
                    return "火箭阵";
                case 7:
                    return "滚石坡";
                case 8:
                    return "蛇窟";
                case 9:
                    return "冰晶洞";
                case 10:
                    return "迷宫";
                case 11:
                    return "毒蛙栖息地";
                case 12:
                    return "铁人阵";
                case 13:
                    return "无限剑制";
                case 14:
                    return "钉刺平原";
                case 15:
                    return "食人族部落";
                default:
                    return "茅坑";
            }
        }
    }
    /// <summary>
    /// The returned name depends only on 随. Callers get level-appropriate monsters by passing the
    /// value returned from 获取关卡怪物随机, whose largest possible result, 18, matches the last case here.
    /// </summary>
    public string 获取怪物信息(int 关卡等级, int 随)
    {
        
        // Values outside 1 to 18 take the default, which repeats case 1's name.
        switch (随)
        {
            case 1:
                return "小鬼";
            case 2:
                return "大鬼";
            case 3:
                return "女妖";
            case 4:
                return "强盗";
            case 5:
                return "入魔人";
            case 6:
                return "虎精";
            case 7:
                return "双头蛇";
            case 8:
                return "三头犬";
            case 9:
                return "毕方";
            case 10:
                return "饕鬄";
            case 11:
                return "毒宗弟子";
            case 12:
                return "深渊守护者";
            case 13:
                return "净魔妖火";
            case 14:
                return "堕落仙兵";
            case 15:
                return "恶魂之躯";
            case 16:
                return "散仙";
            case 17:
                return "邪恶魅影";
            case 18:
                return "魂殿弟子";
            default:
                return "小鬼";
        }
    }
    /// <summary>
    /// Returns a monster index rather than a name. The windows slide upward with level and overlap,
    /// so adjacent levels share some monsters.
    /// </summary>
    public int 获取关卡怪物随机(int 关卡等级)
    {
        // Starts at 1 so that any level without a case (0, negatives, above 7) still returns an
        // index, which 获取怪物信息 maps to its first name. Only those levels skip the random draw.
        int 随机 = 1;
        switch (关卡等级)
        {
            case 1:
                // Level 1 draws from Range(1, 4), i.e. 1 to 3, so it can produce three monsters.
                // Level 4 spans 5 to 11, the widest window with seven values.
                随机 = Random.Range(1, 4);
                break;
            case 2:
                随机 = Random.Range(2, 6);
                break;
            case 3:
                随机 = Random.Range(4, 9);
                break;
            case 4:
                随机 = Random.Range(5, 12);
                break;
            case 5:
                随机 = Random.Range(7, 14);
                break;
            case 6:
                随机 = Random.Range(10, 17);
                break;
            case 7:
                // Level 7 spans 13 to 18 and stops at 18, the highest index 获取怪物信息 names.
                随机 = Random.Range(13, 19);
                break;
        }
        return 随机;
    }
    public string 获取挂机信息()
    {
        // Draws 1 through 19. "天空之城" is returned by both case 5 and case 15, so it comes up with
        // probability 2/19 while each other place has 1/19.
        int 随机 = Random.Range(1, 20);

        switch (随机)
        {
            case 1:
                return "草原";
            case 2:
                return "森林";
            case 3:
                return "洞窟";
            case 4:
                return "魔窟";
            case 5:
                return "天空之城";
            case 6:
                return "纳兰遗迹";
            case 7:
                return "坠神谷";
            case 8:
                return "世界树";
            case 9:
                return "死亡谷";
            case 10:
                return "灵柩山脉";
            case 11:
                return "山脉";
            case 12:
                return "沼泽";
            case 13:
                return "东海";
            case 14:
                return "西海";
            case 15:
                return "天空之城";
            case 16:
                return "寡妇村";
            case 17:
                return "巴蜀";
            case 18:
                return "遗迹";
            case 19:
                return "风来谷";
            default:
                return "草原";
        }
    }
    /// <summary>
    /// No randomness here: each level from 1 to 7 has one fixed name, and any other level gets
    /// level 1's.
    /// </summary>
    public string 获取boss信息(int 关卡等级)
    {
        switch (关卡等级)
        {
            case 1:
                return "黑白无常";
            case 2:
                return "玄武";
            case 3:
                return "金乌";
            case 4:
                return "金龙";
            case 5:
                return "杨戬";
            case 6:
                return "千手观音";
            case 7:
                return "如来佛祖";
            default:
                return "黑白无常";
        }
    }
    /// <summary>
    /// The caller supplies 随, so this method does no random draw. Values outside 1 to 3 return case
    /// 1's name.
    /// </summary>
    public string 获取超级神(int 随)
    {
        switch (随)
        {
            case 1:
                return "天罚神";
            case 2:
                return "指引神";
            case 3:
                return "创世神";
            default:
                return "天罚神";
        }
    }
    public string 获取少女随机战胜()
    {
        // Draws 1 through 11, exactly one per case.
        int 随机 = Random.Range(1, 12);

        switch (随机)
        {
            case 1:
                return "哥哥, 我的表现怎么样啦~~";
            case 2:
                return "大胜利!";
            case 3:
                return "降妖除魔!";
            case 4:
                return "今天可以安心的睡觉了";
            case 5:
                return "不会再有人受到妖魔的袭击了";
            case 6:
                return "完美! 想要一点点奖励";
            case 7:
                return "哥哥, 摸摸头";
            case 8:
                return "嘻嘻";        
            case 9:
                return "要到什么时候, 世间才不会有妖魔啊";
            case 10:
                return "可以......";
            case 11:
                return "好恐怖的场面";
            default:
                return "哥哥, 我的表现怎么样啦";
        }
    }
    public string 获取魅魔随机战胜()
    {
        // Draws 1 through 12, exactly one per case.
        int 随机 = Random.Range(1, 13);

        switch (随机)
        {
            case 1:
                return "无名者,胜利在向我们招手~~";
            case 2:
                return "喏,你的战利品.";
            case 3:
                return "啧啧,你俩真粗暴~~";
            case 4:
                return "干枯的标本你们喜欢么？";
            case 5:
                return "都说女人如水, 所以~~";
            case 6:
                return "见惯了死亡, 反而不那么害怕了.";
            case 7:
                return "识时务者为俊杰, 无名者, 你可不能消散呐~~";
            case 8:
                return "今天终于可以睡个懒觉了!";
            case 9:
                return "热血过头了, 找个安静的地方...";
            case 10:
                return "唯有掌控一切的力量, 才能不被随意蹂躏.";
            case 11:
                return "前往真理的道路上, 必定是肮脏与罪恶的.";
            case 12:
                return "罪恶的黑暗无处不在, 唯有迈向黑暗, 才能迎来光明.";
            default:
                return "无名者,胜利在向我们招手~~";
        }
    }
    public string 获取魅魔随机轮换()
    {
        // Draws 1 through 11. "继续" sits at cases 6, 9 and 11, so it is returned with probability
        // 3/11.
        int 随机 = Random.Range(1, 12);

        switch (随机)
        {
            case 1:
                return "轮到我了么~~";
            case 2:
                return "该收场了";
            case 3:
                return "只是离开一会儿, 不要太想我~~";
            case 4:
                return "用哪招好呢？";
            case 5:
                return "敌人也很期待我上场呢~~";
            case 6:
                return "继续";
            case 7:
                return "神可不会祝福我";
            case 8:
                return "要认真点了~~";
            case 9:
                return "继续";
            case 10:
                return "马上结束战斗!";
            case 11:
                return "继续";
            default:
                return "轮到我了么~~";
        }
    }
    public string 获取少女随机轮换()
    {
        // Draws 1 through 11. "要上了" appears at cases 8 and 11, giving it a 2/11 chance.
        int 随机 = Random.Range(1,12);

        switch (随机)
        {
            case 1:
                return "美少女登场!";
            case 2:
                return "希望敌人能温柔点...";
            case 3:
                return "神, 会帮助我吗？";
            case 4:
                return "整装待发!";
            case 5:
                return "有点害怕";
            case 6:
                return "希望我能派上用场";
            case 7:
                return "该我上场了!";
            case 8:
                return "要上了";
            case 9:
                return "开始了吗？";
            case 10:
                return "我不会临阵脱逃的!";
            case 11:
                return "要上了";
            default:
                return "美少女登场!";
        }
    }
    public string 获取少女随机出击()
    {
        // Draws 1 through 10, one per case.
        int 随机 = Random.Range(1, 11);

        switch (随机)
        {
            case 1:
                return "开始作战!";
            case 2:
                return "看招!";
            case 3:
                return "花落!";
            case 4:
                return "花散!";
            case 5:
                return "分魂出窍";
            case 6:
                return "原神保佑";
            case 7:
                return "冲鸭!";
            case 8:
                return "花舞";
            case 9:
                return "破!";
            case 10:
                return "不要再害人了!";
            default:
                return "开始作战!";
        }
    }
    public string 获取魅魔随机出击()
    {
        // Draws 1 through 6, one per case.
        int 随机 = Random.Range(1, 7);

        switch (随机)
        {
            case 1:
                return "侵蚀";
            case 2:
                return "蚕食";
            case 3:
                return "汲取";
            case 4:
                return "穿心剑";
            case 5:
                return "心落";
            case 6:
                return "幻影";
            default:
                return "侵蚀";
        }
    }
    /// <summary>
    /// Returns a fixed string with no random draw, like 获取主角随机受伤 and 获取主角随机逃离, so these calls do
    /// not advance the shared generator.
    /// </summary>
    public string 获取主角随机战胜()
    {
        return "......";
    }
    public string 获取魅魔随机受伤()
    {
        // Draws 1 through 12. "我在做什么..." appears at cases 8, 10 and 11 (3/12), and "可恶, 真狡猾..." at
        // cases 1 and 12 (2/12).
        int 随机 = Random.Range(1, 13);

        switch (随机)
        {
            case 1:
                return "可恶, 真狡猾...";
            case 2:
                return "又失败了, 我的力量衰退了吗...";
            case 3:
                return "还好只是魂魄....";
            case 4:
                return "大意了, 没有闪...";
            case 5:
                return "居然...没有逃掉";
            case 6:
                return "今天状态不好...";
            case 7:
                return "可恶, 我的丹药...希望杀死它后能有相应的价值.";
            case 8:
                return "我在做什么...";
            case 9:
                return "难道过度了... ";
            case 10:
                return "我在做什么...";
            case 11:
                return "我在做什么...";
            case 12:
                return "可恶, 真狡猾...";
            default:
                return "可恶, 真狡猾...";
        }
    }
    public string 获取女孩随机受伤()
    {
        // Draws 1 through 12. "今天好累..." appears at cases 4 and 12 and "好疲惫~~" at 9 and 11, so each
        // of those two lines has a 2/12 chance.
        int 随机 = Random.Range(1, 13);

        switch (随机)
        {
            case 1:
                return "呀...哥哥, 他欺负我";
            case 2:
                return "又犯错了......";
            case 3:
                return "哥哥你惩罚我吧, 不要抛弃我好不好";
            case 4:
                return "今天好累...";
            case 5:
                return "好强的怪物, 我逃不掉...";
            case 6:
                return "今天状态不好...";
            case 7:
                return "分心了...";
            case 8:
                return "大脑转不动了";
            case 9:
                return "好疲惫~~";
            case 10:
                return "又犯错了...";
            case 11:
                return "好疲惫~~";
            case 12:
                return "今天好累...";
            default:
                return "今天好累...";
        }
    }
    public string 获取主角随机受伤()
    {
        return "......";
    }
    public string 获取主角随机逃离()
    {
        return "......";
    }
    public string 获取女孩随机逃离()
    {
        // Draws 1 through 11, one per case.
        int 随机 = Random.Range(1, 12);
        switch (随机)
        {
            case 1:
                return "嘻嘻~~, 侥幸逃脱!";
            case 2:
                return "我也是可以派上用场的!";
            case 3:
                return "哥哥, 奖励!";
            case 4:
                return "我的实力也增长了呢.";
            case 5:
                return "魅影姐姐, 我完好的回来了!";
            case 6:
                return "一击脱离!";
            case 7:
                return "安全返回!";
            case 8:
                return "魅影姐姐抱抱~~";
            case 9:
                return "傻乎乎的, 抓不到我~~";
            case 10:
                return "安全距离.";
            case 11:
                return "嚯! 看我小拳拳!";
            default:
                return "嘻嘻~~, 侥幸逃脱!";
        }
    }
    public string 获取魅魔随机逃离()
    {
        // Draws 1 through 11. Its default returns case 2's line rather than case 1's.
        int 随机 = Random.Range(1, 12);

        switch (随机)
        {
            case 1:
                return "嗯哼? 理所当然";
            case 2:
                return "小菜一碟";
            case 3:
                return "呵呵, 看它样子还意犹未尽呢.";
            case 4:
                return "它很舍不得我呢~~";
            case 5:
                return "能够抓住我的, 这世界上只有你才可以呢~~";
            case 6:
                return "看得出它很是不舍.";
            case 7:
                return "非常简单...";
            case 8:
                return "十分轻松.";
            case 9:
                return "我可是一刻都不想与你分开呢~~";
            case 10:
                return "今天状态不错.";
            case 11:
                return "快点结束战斗吧, 它的时间价值太小了";
            default:
                return "小菜一碟";
        }
    }
    public string 获取怪物随机死亡()
    {
        // Draws 1 through 11, one per case.
        int 随机 = Random.Range(1, 12);

        switch (随机)
        {
            case 1:
                return "哦不!";
            case 2:
                return "嘶嘶, 强者太多了.";
            case 3:
                return "只要能到达那里...";
            case 4:
                return "你们不会成功的!";
            case 5:
                return "死亡不是终结, 走..着..瞧";
            case 6:
                return "为什么...";
            case 7:
                return "解脱了...";
            case 8:
                return "不可能!";
            case 9:
                return "怎么会...";
            case 10:
                return "以多欺少, 何以言表!";
            case 11:
                return "结束了...";
            default:
                return "哦不!";
        }
    }
    public string 获取怪物随机口臭()
    {
        // Draws 1 through 19, one per case.
        int 随机 = Random.Range(1, 20);

        switch (随机)
        {
            case 1:
                return "就凭你们?";
            case 2:
                return "你们太弱了, 接不下我一招!";
            case 3:
                return "凡人, 闲活太久了么!";
            case 4:
                return "凡人, 给你个机会, 滚吧!";
            case 5:
                return "人与魔的组合, 可笑.";
            case 6:
                return "嘶嘶, 你们就好像餐桌上的食物.";
            case 7:
                return "死神, 来收人头了!";
            case 8:
                return "死亡, 笼罩在你们身边.";
            case 9:
                return "今天, 就是你们的祭日!";
            case 10:
                return "给你们点儿时间挖好自己的坟墓~~";
            case 11:
                return "今天收获可真不错.";
            case 12:
                return "嘶嘶, 我看见了几具美味的食物~~";
            case 13:
                return "嘶嘶, 我已经迫不及待了!!";
            case 14:
                return "嘶嘶, 撕裂你们后的场面已经浮现出来~~";
            case 15:
                return "求饶吧!";
            case 16:
                return "弱小有罪, 强拳真理!";
            case 17:
                return "遣散虚无, 剩下的另有用处!!~~";
            case 18:
                return "你们可要小心点儿, 我可不会手下留情!";
            case 19:
                return "嘶嘶, 从里到外都是杂碎~";
            default:
                return "就凭你们?";
        }
    }
    public string 获取boss随机口臭()
    {
        // Draws 1 through 19. Several lines repeat text from 获取怪物随机口臭 (cases 2, 4 and 5), but the
        // two methods keep separate lists.
        int 随机 = Random.Range(1, 20);

        switch (随机)
        {
            case 1:
                return "你们的实力太弱, 离开吧!";
            case 2:
                return "你们太弱了, 接不下我一招!";
            case 3:
                return "凡人, 休得僭越.";
            case 4:
                return "凡人, 给你个机会, 滚吧!";
            case 5:
                return "人与魔的组合, 可笑.";
            case 6:
                return "未成神就与魔勾结, 成何体统!";
            case 7:
                return "天庭不会接受你这样的修仙者.";
            case 8:
                return "不会让你们过去的!";
            case 9:
                return "下地狱去吧!";
            case 10:
                return "无名者, 休得猖狂.";
            case 11:
                return "众神的光辉会惩罚你们.";
            case 12:
                return "光芒照耀的地方不能有一丝黑暗.";
            case 13:
                return "触及光芒下的黑暗? 你还不够格!";
            case 14:
                return "神罚!";
            case 15:
                return "比起天庭, 你们更应该去的地方是地狱!";
            case 16:
                return "上位神不会坐视不管的!";
            case 17:
                return "你们的路途到此为止!";
            case 18:
                return "带着悔恨下地狱吧!";
            case 19:
                return "你们终将失败!";
            default:
                return "凡人, 休得僭越.";
        }
    }
    public string 获取boss随机死亡()
    {
        // Draws 1 through 11, one per case.
        int 随机 = Random.Range(1, 12);

        switch (随机)
        {
            case 1:
                return "神的力量...也不够了吗...";
            case 2:
                return "你赢了, 但你不会一直赢下去!";
            case 3:
                return "我可以失败无数次, 但你只有一次机会...";
            case 4:
                return "凡人...不可能!";
            case 5:
                return "我不会就此消失...";
            case 6:
                return "你们不会...高兴太久...";
            case 7:
                return "他们..会替我找回公道!";
            case 8:
                return "你们已经触犯天条了!";
            case 9:
                return "他们不会放过你...";
            case 10:
                return "你们...不会成功的...";
            case 11:
                return "结束了...";
            default:
                return "神的力量...也不够了吗...";
        }
    }
    /// <summary>
    /// Returns a tint per level, with no randomness.
    /// </summary>
    public Color 获取主角等级颜色(int 等级)
    {
        // Every level above 7 is folded into the single label 100, so for example 等级 8 and 等级 12
        // get the same colour. Values of 0 or below are not folded and take the default, which
        // equals level 1's colour.
        switch (等级>7?100:等级)
        {
            case 1:
                // All cases in this method share the same alpha, so the level only changes the RGB
                // hue.
                return new Color(1f, 1f, 1f, 0.7058824f);
            case 2:
                return new Color(0.46666667f,1f,0.18431373f,0.7058824f);
            case 3:
                return new Color(1f, 0.4745098f, 0.75686276f, 0.7058824f);
            case 4:
                return new Color(1f, 0.98039216f, 0.4f, 0.7058824f);
            case 5:
                return new Color(0.18431373f, 0.93333334f, 1f, 0.7058824f);
            case 6:
                return new Color(0.8666667f, 0.15686275f, 1f, 0.7058824f);
            case 7:
                return new Color(1, 0.15686275f, 0.23921569f, 0.7058824f);
            case 100:
                return new Color(1, 0.9647059f, 0.2784314f, 0.7058824f);
            default:
                return new Color(1f, 1f, 1f, 0.7058824f);
        }
    }
    /// <summary>
    /// Returns a base colour per level, with the same folding of levels above 7 into case 100 as
    /// 获取主角等级颜色.
    /// </summary>
    public Color 获取底座颜色(int 等级)
    {
        switch (等级 > 7 ? 100 : 等级)
        {
            case 1:
                // Levels 1 to 7 return fully opaque, muted colours.
                return new Color(0.3764706f, 0.4509804f, 0.52156866f, 1f);
            case 2:
                return new Color(0.43137255f, 0.52156866f, 0.3764706f, 1f);
            case 3:
                return new Color(0.49019608f, 0.3764706f, 0.4627451f, 1f);
            case 4:
                return new Color(0.4862745f, 0.49019608f, 0.3764706f, 1f);
            case 5:
                return new Color(0.3372549f, 0.56078434f, 0.5764706f, 1f);
            case 6:
                return new Color(0.44705883f, 0.29803923f, 0.5176471f, 1f);
            case 7:
                return new Color(0.5176471f,0.29803923f,0.30588236f, 1f);
            case 100:
                // Unlike levels 1 to 7, case 100 is semi-transparent and identical to case 100 in
                // 获取主角等级颜色.
                return new Color(1, 0.9647059f, 0.2784314f, 0.7058824f);
            default:
                // The default reuses level 1's RGB but with the lower alpha, so levels 0 or below
                // render more transparent than level 1.
                return new Color(0.3764706f, 0.4509804f, 0.52156866f, 0.7058824f);
        }
    }
    public Color 获取怪物颜色()
    {
        // Fixed semi-transparent pure red that does not depend on any input.
        return new Color(1f, 0, 0, 0.7058824f);
    }
    public Color 获取普通颜色()
    {
        // Fixed, fully opaque neutral grey.
        return new Color(0.7294118f, 0.7294118f, 0.7294118f, 1f);
    }
    /// <summary>
    /// Returns a Vector2 whose x is a rolled value and whose y is 1 when that value exceeds the
    /// level's threshold 级数, otherwise 0. The 品级 parameter selects one of three tier windows and is
    /// then reused to hold that flag.
    /// </summary>
    public Vector2 商品随机(int 等级, int 品级)
    {
        int 随机 = 1;
        // Each tier window is stored as Vector2(min, max). They start at zero, so a level with no
        // case leaves all three as (0, 0).
        Vector2 上限One = new Vector2(0, 0),
            上限Two = new Vector2(0, 0),
            上限Three = new Vector2(0, 0);
        // 级数 is the threshold the roll must exceed to set the flag. It stays 0 for levels without
        // a case.
        int 级数 = 0;
        switch (等级)
        {
            case 1:
                // Level 1 windows are 1–3, 2–6 and 4–20, with threshold 16. Each later level
                // raises both the windows and the threshold.
                上限One = new Vector2(1, 3);
                上限Two = new Vector2(2, 6);
                上限Three = new Vector2(4, 20);
                级数 = 16;
                break;
            case 2:
                上限One = new Vector2(2, 5);
                 上限Two = new Vector2(4, 9);
                 上限Three = new Vector2(7, 26);
                级数 = 19;
                break;
            case 3:
                上限One = new Vector2(4, 8);
                 上限Two = new Vector2(6, 12);
                 上限Three = new Vector2(10, 32);
                级数 = 24;
                break;
            case 4:
                上限One = new Vector2(7, 12);
                 上限Two = new Vector2(9, 15);
                 上限Three = new Vector2(15, 38);
                级数 = 31;
                break;
            case 5:
                上限One = new Vector2(10, 16);
                 上限Two = new Vector2(14, 21);
                 上限Three = new Vector2(18, 44);
                级数 = 34;
                break;
            case 6:
                上限One = new Vector2(13, 19);
                 上限Two = new Vector2(18, 26);
                 上限Three = new Vector2(24, 50);
                级数 = 40;
                break;
            case 7:
                上限One = new Vector2(17, 25);
                 上限Two = new Vector2(23, 31);
                 上限Three = new Vector2(28, 61);
                级数 = 48;
                break;
        }
        // Levels above 7 reuse level 7's windows and threshold. Levels 0 or below keep zero
        // windows and threshold 0.
        if (等级 > 7)
        {
            上限One = new Vector2(17, 25);
            上限Two = new Vector2(23, 31);
            上限Three = new Vector2(28, 61);
            级数 = 48;
        }
        // The float overload of Random.Range includes both ends, and the int cast truncates toward
        // zero. So window (1, 3) gives 1 or 2 almost always, and 3 only on an exact maximum draw.
        if (品级 == 1)
        {
            随机 = (int)Random.Range(上限One.x, 上限One.y);
        }
        if (品级 == 2)
        {
            // A 品级 other than 1, 2 or 3 skips all three draws and leaves 随机 at its initial 1.
            随机 = (int)Random.Range(上限Two.x, 上限Two.y);
        }
        if (品级 == 3)
        {
            随机 = (int)Random.Range(上限Three.x, 上限Three.y);
        }

        // For every level from 1 upward, only tier 3's window reaches past 级数, so tiers 1 and 2
        // always return flag 0. For example, level 1 tier 3 drawing 18.4 becomes 18, and 18 > 16
        // gives (18, 1). A draw of 9.9 becomes 9 and gives (9, 0). With 等级 ≤ 0, a tier 1–3 draw
        // yields 0 and flag 0, but any other tier keeps 随机 = 1, and 1 > 0 gives flag 1.
        品级 = 随机 > 级数 ? 1 : 0;
        
        // The int roll and the 0/1 flag are stored as Vector2 floats, so callers cast them back.
        return new Vector2(随机, 品级);
    }
    /// <summary>
    /// Maps a count to a cost that keeps growing with the count. Counts 0 to 30 are looked up in a
    /// table, and higher counts follow a straight line.
    /// </summary>
    public int 获取次数消耗(int 次数)
    {
        // The straight line starts at 30 with the table's last value of 300, so the two parts meet
        // with no jump.
        if (次数 > 30)
        {
            // Adds 50 per count above 30, e.g. 32 → 300 + 2 × 50 = 400. The sum is int arithmetic,
            // so extremely large counts exceed int range and wrap in C#'s default unchecked
            // context.
            return 300 + ((次数 - 30) * 50);
        }
        else
        {
            switch (次数)
            {
                // The steps between table entries grow: 2 per count at first, later 5 and 6, then
                // 10 and more, and 40 just before 30.
                case 0:
                    return 5;
                case 1:
                    return 7;
                case 2:
                    return 9;
                case 3:
                    return 12;
                case 4:
                    return 15;
                case 5:
                    return 18;
                case 6:
                    return 21;
                case 7:
                    return 25;
                case 8:
                    return 29;
                case 9:
                    return 34;
                case 10:
                    return 39;
                case 11:
                    return 44;
                case 12:
                    return 49;
                case 13:
                    return 55;
                case 14:
                    return 61;
                case 15:
                    return 67;
                case 16:
                    return 73;
                case 17:
                    return 79;
                case 18:
                    return 85;
                case 19:
                    return 93;
                case 20:
                    return 100;
                case 21:
                    return 110;
                case 22:
                    return 120;
                case 23:
                    return 130;
                case 24:
                    return 145;
                case 25:
                    return 160;
                case 26:
                    return 180;
                case 27:
                    return 200;
                case 28:
                    return 225;
                case 29:
                    return 260;
                case 30:
                    return 300;
                default:
                    // Only negative counts reach this default, so any negative input costs 99999.
                    return 99999;
            }
        }
    }
}
