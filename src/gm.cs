/*
 * Runs a whole play session from one Unity MonoBehaviour. It builds rows of six blocks from map
 * JSON and per-level ranges, steps the hero one row forward per tap into the left, middle or right
 * column, and resolves the block it lands on: a battle, a stat reward, a trap, a shop or a
 * companion event. Start calls 初始化, which blanks 保存的关卡, resets stats and lets 死亡惩罚 choose a new
 * board, a post-death reset or a rebuild from the saved rows. Every physics step runs 移动, which
 * shifts the rows once 前进 raises 操作 and 操作3 and fires 到达事件处理 when the front row meets the hero.
 * New rows come from 新方块组 and 修改子方块. Most state changes end with 同步, which redraws every stat
 * label and re-derives companion stats, and then json信息.writeXinxi.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using LitJson;
using TimingTool;



/// <summary>
/// Keeps all run state in public fields. Scene objects, the shop entries it hands itself to through
/// shopEntry._gm, and the battle instance that receives 当前块 can all reach that state. Start runs
/// once, FixedUpdate drives movement and idle income, and LateUpdate trims surplus objects.
/// </summary>
public class gm : MonoBehaviour
{
    /// <summary>
    /// Parent of every block row, where sibling order stands for distance. New rows go in at index
    /// 0, the farthest row, and the last child is the row nearest the hero. 移动, 方块消失, 延时删除 and
    /// 写入当前关卡 all rely on that order when they read GetChild(childCount - 1) or walk the children.
    /// </summary>
    public GameObject 方块;
    /// <summary>
    /// Only the local x of the hero is animated, by 移动 toward 目标主角位置. Its child texts 血量, 攻击 and 名称
    /// are rewritten by 同步, 主角扣血 and 主角减攻.
    /// </summary>
    public GameObject 主角;

    /// <summary>
    /// Only assigned in 初始化属性. The title that is actually shown is recomputed from 等级 through
    /// 信息设置.获取等级称谓 in 同步.
    /// </summary>
    public string 称谓; //等级称谓

    /// <summary>
    /// Starts at 1 and rises by one in 等级提升 each time 修为 passes 修为等级(). It is capped at 15 because
    /// the raise needs 等级 ≤ 14. It multiplies weapon and potion rewards in 到达事件处理 and is compared
    /// against a relic's level in 获取宝藏几率成功.
    /// </summary>
    public int 等级;

    /// <summary>
    /// 金币 buys shop items and idle upgrades and is earned from kills and idle payouts. 修为 is
    /// experience toward the next level and is zeroed on each level-up. 天道 counts resolved blocks
    /// and battles, is shown as years, and is cleared by 死亡惩罚 after a death.
    /// </summary>
    public int 金币;
    public int 修为;
    public int 天道;

    /// <summary>
    /// Scales monster attack, as rank × 关卡等级 × 10, and picks monster and boss pictures. 战斗结束 raises
    /// it after a type 101 boss while it is at most 7, or after any type 102. It only increments
    /// while below 15, so it tops out at 15.
    /// </summary>
    public int 关卡等级;
    /// <summary>
    /// Key into json信息.关卡配置, used as a decimal string, and multiplier for monster HP and reward
    /// ranges. 战斗结束 raises it by one after every boss type (100, 101, 102) and clamps it to 最大关卡配置.
    /// </summary>
    public int 小关等级;

    public Vector2 生成位置;
    public GameObject[] 方块组;

    /// <summary>
    /// Hero column, 1 to 6. It indexes 目标主角位置 as x − 1 and names the block to step on inside a row,
    /// since blocks are children named "1" to "6".
    /// </summary>
    public int 当前位置x; //当前位置
    /// <summary>
    /// Number of rows stepped so far. 前进 looks up the row named "方块组" + (当前位置y + 1), so this
    /// counter must stay in step with the 总列数 numbering used when rows are named.
    /// </summary>
    public int 当前位置y;

    /// <summary>
    /// 灵力 and 精力 of these three records are overwritten from 主角攻击 and 主角血量 by 同步继承. 洞悉, 身法, 感知 and
    /// 行动 persist and only grow through the rest-screen upgrade methods.
    /// </summary>
    public mStr.人物属性 主角属性;
    public mStr.人物属性 少女属性;
    public mStr.人物属性 魅魔属性;

    /// <summary>
    /// Fractions of the hero's values that 同步继承 hands to each companion. With 主角攻击 50 and 少女继承
    /// 0.12, the girl's 灵力 becomes (int)6.0 = 6.
    /// </summary>
    public float 少女继承;
    public float 魅魔继承;
    public float 少女回魂比例;
    public float 魅魔回魂比例;

    /// <summary>
    /// The live stat values the whole game runs on. 主角攻击 is shown as 灵力 and spent on upgrades. 主角血量
    /// is shown as 精力, and reaching 0 in 主角扣血 ends the run.
    /// </summary>
    public int 主角攻击;
    public int 主角血量;

    public Vector2 目标方块位置; //当前目标
    /// <summary>
    /// X targets for columns 1 to 6, 180 units apart from −450 to 450. 移动 slides the hero toward
    /// entry 当前位置x − 1.
    /// </summary>
    public Vector2[] 目标主角位置;
    /// <summary>
    /// Nine row slots, with scale in x and local y in y. Slot 0 sits at the hero (scale 1, y −180)
    /// and slot 8 is the farthest (scale 0.1, y 310). Rows whose slot number is above 8 are parked
    /// at slot 8's pose.
    /// </summary>
    public Vector2[] 目标模块位置;
    public float 移动速度;
    /// <summary>
    /// Largest change of the hero's local x per physics step, used as the MoveTowards step in 移动.
    /// </summary>
    public float 移动速度2;

    public GameObject 击杀;

    public float 上一次生成;

    /// <summary>
    /// Highest 小关等级 with an entry in 关卡配置. 战斗结束 clamps to it, 修改子方块 guards every JSON lookup with
    /// it, and a boss row built at exactly this value uses type 100 instead of 101.
    /// </summary>
    public int 最大关卡配置;

    public int boss当前块;

    public int 是否为boss;

    public int 绑定天道;

    /// <summary>
    /// Rises with each created row and drops with each step in 前进, so it tracks rows still ahead of
    /// the hero.
    /// </summary>
    public int 列数;
    /// <summary>
    /// Counts every row ever created. It names rows "方块组N", and its parity picks 方块组[1] for odd and
    /// 方块组[0] for even rows, which alternates the prefab.
    /// </summary>
    public int 总列数;

    /// <summary>
    /// True from an accepted tap in 前进 until 移动 sees the front row reach the hero, which is when
    /// the arrival logic runs. 前进 refuses new taps while it is set.
    /// </summary>
    public bool 操作;
    /// <summary>
    /// Also blocks 前进 while true. 移动 clears it once the hero's x test passes.
    /// </summary>
    public bool 操作2;
    /// <summary>
    /// One-shot request from 前进 that makes the next 移动 call tween every row forward by one slot
    /// before it is cleared.
    /// </summary>
    public bool 操作3;

    /// <summary>
    /// 方块图 is indexed by block type in 修改子方块: 0 for the super-god placeholder, then 1 to 4 and 6 to
    /// 10 for reward and place types. 怪物图, boss图 and 超级神图 are indexed by the picture number kept in
    /// block.怪物种类, which is saved so that 重新打开场景 can restore the same sprite.
    /// </summary>
    public Sprite[] 方块图;
    public Sprite[] 怪物图;
    public Sprite[] boss图;
    public Sprite[] 超级神图;
    public Sprite[] 背景图;

    /// <summary>
    /// Each button's Animator plays a spin or bob clip in 前进 to match the chosen direction.
    /// </summary>
    public GameObject 左按钮;
    public GameObject 中按钮;
    public GameObject 右按钮;

    /// <summary>
    /// 信息栏 holds the message log and 信息块 is the prefab for one log line. 删除多余 keeps the log at no
    /// more than 35 lines by destroying the oldest.
    /// </summary>
    public GameObject 信息栏;
    public GameObject 信息块;

    /// <summary>
    /// JsonConfig on the persistent "不可销毁" object. It supplies 关卡配置, keyed by the 小关等级 string, and
    /// writeXinxi, which is called after nearly every state change.
    /// </summary>
    public JsonConfig json信息;

    /// <summary>
    /// textConfig on the same persistent object. It is the source of names, titles, colours and
    /// upgrade costs used throughout.
    /// </summary>
    public textConfig 信息设置;

    /// <summary>
    /// Minimum seconds between accepted taps in 前进, measured against 上一次移动.
    /// </summary>
    public float 冷却时间;
    float 上一次移动;

    /// <summary>
    /// Steps taken since the last boss row, raised by one for each resolved block or battle. At 49
    /// or more, 修改子方块 builds a full boss row and resets it to 0. 同步天道显示 maps it onto two progress
    /// bars.
    /// </summary>
    public int 道中计数 = 0;
    /// <summary>
    /// 死亡惩罚 treats any value other than 1 and 2 the same as 0 and builds a fresh board.
    /// </summary>
    public int 状态 = 0; //0=初始化 1=正常 2=死亡

    /// <summary>
    /// Set by 死亡 from the final HP and cleared by 游戏结束. 死亡惩罚 reads it as a fraction over 10000 of
    /// 最高攻击 and 最高血量 to carry into the next run, so 1000 carries 10%.
    /// </summary>
    public int 死亡等级 = 0;

    /// <summary>
    /// Top-bar texts written by 同步. 同步属性位置 also moves the parents of 灵力t and 精力t to follow the
    /// rotating emblem every physics step.
    /// </summary>
    public Text 灵力t;
    public Text 精力t;
    public Text 修为t;
    public Text 金币t;
    public Text 天道t;

    /// <summary>
    /// Its "魂归开场" clip is replayed each time 切换回场 returns from a battle.
    /// </summary>
    public GameObject 开场;

    /// <summary>
    /// True while a battle instance is up, and set again by 游戏结束 and 切换魂归. While true, 挂机 pays
    /// nothing and 检索世界 does not flash rows.
    /// </summary>
    public bool 是否战斗;

    /// <summary>
    /// Save mirror of the board: 20 row slots (0 to 19), each with 6 columns (0 to 5). 写入当前关卡 fills
    /// it with slot 0 as the front row, and 重新打开上一次场景 reads it back. An entry with 类型 0 in column 0
    /// marks the first empty slot.
    /// </summary>
    public Dictionary<int, Dictionary<int, mStr.保存信息>> 保存的关卡;
    /// <summary>
    /// Shared scratch record. Because 保存信息 is a struct, each dictionary assignment stores a copy,
    /// so reusing this buffer does not change entries already stored.
    /// </summary>
    public mStr.保存信息 保存信息t;
    /// <summary>
    /// Rows of the current map file, keyed 1 to count by 加载场景. 修改子方块 reads key 10 − 当前模块进度 + 1, so
    /// progress 1 to 10 reads keys 10 down to 1.
    /// </summary>
    Dictionary<int, mStr.模块信息> 当前模块;
    /// <summary>
    /// Position within the current map, from 1 to 10. 修改子方块 increments it per built row, and after
    /// 10 it calls 新模块开始创建, which loads another map and sets it back to 1.
    /// </summary>
    public int 当前模块进度;

    /// <summary>
    /// (map folder, map number) of the loaded map. 上一模块 keeps the previous pair.
    /// </summary>
    public Vector2 当前模块详情;
    public Vector2 上一模块;

    public Text 上称谓;

    public GameObject 商城;
    public GameObject 条目;

    Dictionary<int, mStr.商品信息> 商品管理;

    float 数值增长;

    public GameObject 游戏失败;

    public GameObject 魂归;

    /// <summary>
    /// Two objects hidden by 游戏结束 when the death panel appears.
    /// </summary>
    public GameObject[] 把柄;

    public Camera 相机;

    /// <summary>
    /// Peak values reached this run, raised wherever 主角血量 or 主角攻击 grows. 死亡惩罚 scales them by 死亡等级
    /// into the new run's starting stats and then zeroes them.
    /// </summary>
    public int 最高血量;
    public int 最高攻击;

    public GameObject 主体;
    public GameObject 次要;
    /// <summary>
    /// 战斗模块 is the battle prefab. 战斗实例 is its live copy under 次要/UI, which 切换回场 destroys and 切换少女
    /// and 切换魅魔 reach into.
    /// </summary>
    public GameObject 战斗模块;
    public GameObject 战斗实例;
    /// <summary>
    /// The block object chosen by the last 前进, a child named "1" to "6" of the next row. 到达事件处理,
    /// 方块消失 and 战斗结束 all work on it after the row arrives.
    /// </summary>
    public GameObject 当前块;

    public GameObject 休息;
    public GameObject 休息人物;
    public GameObject 休息属性;
    public GameObject 休息增值;

    /// <summary>
    /// Codes as mapped by 获取上一次打开的关闭名 and 设置取消: 1 人物, 2 属性, 3 秘宝, 4 增值, 5 设置.
    /// </summary>
    public int 设置上一次打开类型;//1,2,3,4,5,休息人物
    /// <summary>
    /// Panel whose close animation is played when another rest tab opens or the rest screen closes.
    /// </summary>
    public GameObject 设置上一次打开g;


    public GameObject[] bg;

    /// <summary>
    /// Timing component added in Start and used to run methods later: the 2-second world scan,
    /// delayed row deletion and row creation after arrivals.
    /// </summary>
    public TimingTool.Timing 时间处理器;

    /// <summary>
    /// Ranges for the "_Clip" material float driven by 同步天道显示. Each bar starts at y and moves
    /// toward x as progress grows.
    /// </summary>
    public Vector2 天劫区间;
    public Vector2 天道区间;
    public Vector2 神道区间;

    public GameObject 天道显示;
    public GameObject 天劫显示;
    public GameObject 神道显示;

    public Text 下一次天道;

    /// <summary>
    /// Its children "1" and "2" are the anchors that 同步属性位置 copies onto the 灵力 and 精力 label
    /// parents.
    /// </summary>
    public GameObject 旋转太极;

    public GameObject 图像提示;
    /// <summary>
    /// Pop-up images used by index: 0 after the 少女 event, 1 after the 魅魔 event, 2 after an idle
    /// payout.
    /// </summary>
    public Sprite[] 图像400;

    /// <summary>
    /// Time.time of the last idle payout. Setting it to −999, as the grass tile does, makes the
    /// next 挂机 check pass at once.
    /// </summary>
    public float 挂机收益时间;
    /// <summary>
    /// Seconds until the next idle payout, re-rolled at each payout from 挂机效率等级.
    /// </summary>
    public float 挂机间隔;
    /// <summary>
    /// Upgrade levels bought in the 增值 tab. 挂机收益等级 raises idle payout caps and 挂机效率等级 shortens idle
    /// intervals, both capped at 100 by their purchase methods. The 获取 levels set the size of ad
    /// rewards.
    /// </summary>
    public int 挂机收益等级;
    public int 挂机效率等级;
    public int 秘宝获取等级;
    public int 丹药获取等级;
    public int 支持开发等级;
    public int 最终版本等级;

    /// <summary>
    /// Prefab of the persistent object that carries JsonConfig, textConfig and the ad components.
    /// Start instantiates it only when none exists yet.
    /// </summary>
    public GameObject 不可销毁;
    public GameObject 角色响应;

    /// <summary>
    /// Multiplier on the upper bound of the next idle payout. The grass outcome sets it to the
    /// tile's 攻击 / 2, and 挂机 puts it back to 1 after paying.
    /// </summary>
    int 挂机倍率 = 1;
    /// <summary>
    /// Recomputed at every payout as a base plus 挂机收益等级; these are the caps before 挂机倍率 applies.
    /// </summary>
    int 精力最高;
    int 灵力最高;
    int 金币最高;

    /// <summary>
    /// Trail-particle object inside the spawned 魂归 instance. 死亡复活 calls its hunpo.广告回调, so 切换魂归
    /// must have run first.
    /// </summary>
    GameObject 亡魂;

    public int 道中boss;

    /// <summary>
    /// Copied from the reached block in 到达事件处理 so that 击杀奖励 and 游戏结束 can use them after the battle
    /// finishes: x feeds 金币, y feeds 修为, 阶级 picks the multiplier, and the name goes into messages.
    /// </summary>
    public int 怪物奖励x;
    public int 怪物奖励y;
    public int 怪物阶级;
    public string 怪物名字;
    public int 怪物类型;

    /// <summary>
    /// Count of idle payouts, shown as a day number in 挂机信息.
    /// </summary>
    int 挂机值;

    public GameObject 休息下ui;
    /// <summary>
    /// Ten Text objects per character, indexed as 同步显示属性 fills them: 0 灵力, 1 精力, 2 to 5 the four
    /// attributes, and 6 to 9 the next upgrade cost of each attribute.
    /// </summary>
    public GameObject[] 少女属性栏;
    public GameObject[] 主角属性栏;
    public GameObject[] 魅魔属性栏;

    /// <summary>
    /// Purchase counters per attribute. 信息设置.获取次数消耗(count) turns the current count into the next
    /// price.
    /// </summary>
    public mStr.消耗信息 少女消耗;
    public mStr.消耗信息 主角消耗;
    public mStr.消耗信息 魅魔消耗;

    public Text 休息秘宝;
    public Text 休息丹药;

    /// <summary>
    /// Amount added to an attribute by one purchase, set in 初始化消耗.
    /// </summary>
    public mStr.属性增值 主角升值;
    public mStr.属性增值 少女升值;
    public mStr.属性增值 魅魔升值;

    public GameObject 增值提示;
    public GameObject 增值G;

    /// <summary>
    /// Name of the shop entry child to complete when an ad reward of kind 1 arrives in 广告奖励.
    /// Entries are named by their index in 商品填充.
    /// </summary>
    public int 商品备份;

    void Start()
    {
        // The persistent object must exist before 初始化 runs, because 初始化 reads its JsonConfig and
        // textConfig through GameObject.Find. Creating it only when absent avoids a second copy on
        // reload.
        if (GameObject.Find("不可销毁") == null)
        {
            //不可销毁模块
            (Instantiate(不可销毁)).name = "不可销毁";
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        初始化();

        // The Timing component is added after 初始化, so nothing during start-up may use 时间处理器.
        // 定时检索世界 queues itself again each time, which starts a scan loop every 2 seconds.
        this.gameObject.AddComponent<Timing>();
        时间处理器 = this.gameObject.GetComponent<Timing>();
        时间处理器.开始携程(定时检索世界, 2f);
    }
    /// <summary>
    /// 加载所有信息
    /// </summary>
    public void 初始化()
    {
        // Fills all 20 × 6 slots with blank entries whose 类型 is 0. Later code can then assign by
        // index, and 重新打开上一次场景 stops at the first blank slot.
        保存的关卡 = new Dictionary<int, Dictionary<int, mStr.保存信息>>();
        for (int t = 0; t < 20; t++)
        {
            保存的关卡.Add(t,new Dictionary<int, mStr.保存信息>());
            for(int i = 0; i < 6; i++)
            {
                mStr.保存信息 temp;
                temp.id = 0;
                temp.类型 = 0;
                temp.名字 = "";
                temp.攻击 = 0;
                temp.血量 = 0;
                temp.奖励 = new Vector2(0, 0);
                temp.阶级 = 0;
                temp.怪物图 = 0;
                temp.怪物类别 = 0;
                保存的关卡[t].Add(i, temp);
            }

        }
        // Resets stats before loadXinxi is called. 初始化属性 only keeps 等级 when 状态 already equals 2.
        初始化属性();

        // Any exception from the audio, JSON or 死亡惩罚 steps is caught and dropped, so 同步 at the end
        // still runs.
        try
        {
            SoundManager.Instance.Init();
            SoundManager.Instance.PlayBGM(随机音乐(),1f);

            SoundManager.Instance.m_ASBGM.volume = 0.85f;
            SoundManager.Instance.一次性BGM.volume = 1f;
            SoundManager.Instance.m_ASEffect.volume = 0.55f;


            // Both components are read from the persistent object created in Start. 死亡惩罚 runs
            // after loadXinxi, so it branches on whatever 状态 holds once loading is done.
            json信息 = GameObject.Find("不可销毁").GetComponent<JsonConfig>();
            json信息.initJson();
            json信息.loadXinxi();

            信息设置 = GameObject.Find("不可销毁").GetComponent<textConfig>();

            死亡惩罚();

            // A fresh board leaves 状态 at 0. Switching it to 1 means a later start with this value
            // takes the branch that rebuilds from 保存的关卡.
            if (状态 == 0)
            {
                状态 = 1;
            }
        }
        catch (Exception e)
        {

        }
        同步();
    }
    public SoundName 随机音乐()
    {
        // Unity's integer Range excludes the top, so 0, 1 and 2 each come up about a third of the
        // time. The trailing return is not reached.
        int 音乐值 = UnityEngine.Random.Range(0,3);
        switch (音乐值)
        {
            case 0:
                return SoundName.bgm;
            case 1:
                return SoundName.bgm1;
            case 2:
                return SoundName.bgm2;
        }
        return SoundName.bgm;
    }
    /// <summary>
    /// 初始化属性
    /// </summary>
    public void 初始化属性()
    {
        // After a death (状态 2) the level survives into the next run; every other stat below is
        // reset.
        if (状态 != 2)
        {
            等级 = 1;
        }

        关卡等级 = 1;
        小关等级 = 1;
        称谓 = "闻道者";

        当前位置x = 3;
        当前位置y = 0;

        // Integer Range(1, 20) gives 1 to 19 for each starting stat.
        主角攻击 = UnityEngine.Random.Range(1, 20);
        主角血量 = UnityEngine.Random.Range(1, 20);
        最大关卡配置 = 49;

        // Six column targets for the hero, 180 apart, matching columns 1 to 6.
        目标主角位置 = new Vector2[6] { new Vector2(-450f, 0), new Vector2(-270, 0), new Vector2(-90, 0), new Vector2(90, 0), new Vector2(270, 0), new Vector2(450, 0), };
        // Perspective slots, near to far. Each step in y shrinks from 170 toward 15 and scale
        // drops by 0.1 or 0.2, which makes far rows smaller and closer together.
        目标模块位置 = new Vector2[9] {
        new Vector2(1,-180),
        new Vector2(0.8f,-10),
        new Vector2(0.7f,60),
        new Vector2(0.6f,120),
        new Vector2(0.5f,180),
        new Vector2(0.4f,230),
        new Vector2(0.3f,270),
        new Vector2(0.2f,295),
        new Vector2(0.1f,310)};

        商品管理 = new Dictionary<int, mStr.商品信息>();

        boss当前块 = -1;

        // Start and end values of the "_Clip" shader float for the three bars. 同步天道显示 interpolates
        // between them.
        天劫区间 = new Vector2(13.3f, 15.7f);
        天道区间 = new Vector2(10.62f, 13.3f);
        神道区间 = new Vector2(13.6f, 15.25f);

        // Base attributes for the hero. The 灵力 and 精力 copies are refreshed from 主角攻击 and 主角血量 by
        // 同步继承 on every 同步.
        主角属性 = new mStr.人物属性();
        主角属性.灵力 = 主角攻击;
        主角属性.精力 = 主角血量;
        主角属性.洞悉 = 3;
        主角属性.身法 = 7;
        主角属性.感知 = 3;
        主角属性.行动 = 5;

        // Companion 灵力 and 精力 are not set here. 同步继承 derives them from the hero through 少女继承 and
        // 魅魔继承.
        少女属性 = new mStr.人物属性();
        少女属性.洞悉 = 8;
        少女属性.身法 = 3;
        少女属性.感知 = 5;
        少女属性.行动 = 4;
        少女继承 = 0.12f;


        魅魔属性 = new mStr.人物属性();
        魅魔属性.洞悉 = 1;
        魅魔属性.身法 = 10;
        魅魔属性.感知 = 2;
        魅魔属性.行动 = 7;
        魅魔继承 = 0.50f;

        // Every idle and ad upgrade level starts at 1. 获取增值金币购买 and 获取增值金币获取 compute prices and
        // rewards from these.
        挂机收益等级 = 1;
        挂机效率等级 = 1;

        秘宝获取等级 = 1;
        丹药获取等级 = 1;
        支持开发等级 = 1;
        最终版本等级 = 1;

        // Resets purchase counters and per-purchase increments, so upgrade prices return to their
        // first tier.
        初始化消耗();

        // The first idle payout comes 5 to 30 seconds after reset, since float Range includes both
        // ends.
        挂机收益时间 = Time.time;
        挂机间隔 = UnityEngine.Random.Range(5f, 30f);
    }
    /// <summary>
    /// 角色继承计算
    /// </summary>
    public void 同步继承()
    {
        // Companions take a fraction of the hero's values, floored to at least 1. With 主角攻击 7, the
        // girl gets (int)(7 × 0.12) = 0, raised to 1, and 魅魔 gets (int)3.5 = 3. As the hero spends
        // 灵力 on upgrades, both companions drop at the next 同步.
        主角属性.灵力 = 主角攻击;
        主角属性.精力 = 主角血量;
        少女属性.灵力 = (int)(主角属性.灵力 * 少女继承);
        if (少女属性.灵力 == 0)
        {
            少女属性.灵力 = 1;
        }
        少女属性.精力 = (int)(主角属性.精力 * 少女继承);
        if (少女属性.精力 == 0)
        {
            少女属性.精力 = 1;
        }

        魅魔属性.灵力 = (int)(主角属性.灵力 * 魅魔继承);
        if (魅魔属性.灵力 == 0)
        {
            魅魔属性.灵力 = 1;
        }
        魅魔属性.精力 = (int)(主角属性.精力 * 魅魔继承);
        if (魅魔属性.精力 == 0)
        {
            魅魔属性.精力 = 1;
        }
    }

    /// <summary>
    /// Chooses how the board comes up at start. 0 and unknown values build a new board from map
    /// 1/0. 2 resets the run with a carry-over from the last run. 1 rebuilds the rows saved in
    /// 保存的关卡.
    /// </summary>
    public void 死亡惩罚()
    {
        if (状态 == 0)
        {
            加载模块(1, 0);
            初始生成();
        }
        else if (状态 == 2)
        {
            // The level is kept (初始化属性 skipped it) but stage progress, counters and map progress
            // are cleared, so 加载模块 below starts again from map 1/0 with progress 1.
            关卡等级 = 1;
            小关等级 = 1;

            主角攻击 = UnityEngine.Random.Range(1, 20);
            主角血量 = UnityEngine.Random.Range(1, 20);

            // Carry-over from the last run. With 最高攻击 2000 and 死亡等级 1000, the hero gets 2000 × 0.1
            // = 200 on top of the fresh 1 to 19 roll.
            主角攻击 += (int)((float)最高攻击 * ((float)死亡等级 / 10000f) *1f);
            主角血量 += (int)((float)最高血量 * ((float)死亡等级 / 10000f) * 1f);

            // The peaks are zeroed after use so the next run measures its own.
            最高攻击 = 0;
            最高血量 = 0;
            天道 = 0;
            关卡等级 = 1;
            小关等级 = 1;
            道中计数 = 0;
            当前模块进度 = 0;
            当前模块详情 = new Vector2();
            // Snaps the hero straight to its column's x, so 移动 has no slide left to make.
            主角.transform.localPosition = new Vector3(目标主角位置[当前位置x - 1].x, 主角.transform.localPosition.y, 主角.transform.localPosition.z);
            状态 = 1;
            加载模块(1, 0);
            初始生成();
        }
        else if(状态 == 1)
        {
            // Continues a saved run by rebuilding the stored rows instead of generating new ones.
            重新打开上一次场景();
        }
        else
        {
            加载模块(1, 0);
            初始生成();
        }
    }

    void Update()
    {
    }


    /// <summary>
    /// Keeps the 灵力 and 精力 labels pinned to the rotating emblem's anchors. It is called every
    /// physics step so the labels follow the rotation.
    /// </summary>
    public void 同步属性位置()
    {
        灵力t.transform.parent.position = 旋转太极.transform.Find("1").position;
        精力t.transform.parent.position = 旋转太极.transform.Find("2").position;
    }

    /// <summary>
    /// Trims surplus rows and log lines once per frame, after that frame's updates have added any.
    /// </summary>
    private void LateUpdate()
    {
        删除多余();
    }

    /// <summary>
    /// Order within a physics step: rows and hero move and arrivals resolve first, then labels
    /// follow the emblem, then idle income is checked.
    /// </summary>
    private void FixedUpdate()
    {
        移动();
        同步属性位置();
        挂机();
    }
    public void 挂机()
    {
        // No idle income during a battle or after death, since both set 是否战斗.
        if (是否战斗)
        {
            return;
        }
        if (Time.time - 挂机收益时间 > 挂机间隔)
        {            
            // Shorter intervals at higher efficiency. Level 1 rolls 9.95 to 59.6 seconds and level
            // 100 rolls 5 to 20 seconds. The timer restarts at once.
            挂机间隔 = UnityEngine.Random.Range(10 - (5* (挂机效率等级 / 100f)), 60 - (40* (挂机效率等级 / 100f))); //越大越慢
            挂机收益时间 = Time.time;

            // Each cap grows by one per 挂机收益等级. At level 1 they are 6, 4 and 7.
            精力最高 = 5 + 挂机收益等级;
            灵力最高 = 3 + 挂机收益等级;
            金币最高 = 6 + 挂机收益等级;

            // If HP is not above the largest possible payout, this round is skipped but the timer
            // has already restarted.
            if (主角血量 <= (精力最高 + 1) * 挂机倍率)
            {
                return;
            }
            // Integer Range excludes the top, and the negative bottom is truncated toward zero. At
            // level 1 with multiplier 1, 精力 is drawn from (int)(−1.8) = −1 up to 6, so a payout
            // can also take a little away.
            int 精力 = UnityEngine.Random.Range((int)((float)精力最高 * -0.3f), (精力最高 + 1) * 挂机倍率);  //负30%
            int 灵力 = UnityEngine.Random.Range((int)((float)灵力最高 * -0.3f), (灵力最高 + 1) * 挂机倍率);  //负30%
            int 金币s = UnityEngine.Random.Range((int)((float)金币最高 * -0.3f), (金币最高 + 1) * 挂机倍率);  //负30%

            // Gains go straight onto the live stats. Peaks are not updated here.
            主角攻击 += 灵力;
            主角血量 += 精力;
            金币 += 金币s;

            // Logs the payout and raises 挂机值, which shows as a day count.
            挂机信息(null, 灵力, 精力, 金币s);
            SoundManager.Instance.PlayEffect(SoundName.挂机收益, 1f);//挂机收益

            图像提示出现(图像400[2]);

            json信息.writeXinxi();
            同步();
            // A grass-tile multiplier lasts for a single payout.
            挂机倍率 = 1;
        }
    }
    /// <summary>
    /// 移动
    /// </summary>
    public void 移动()
    {
        // One-time shift requested by 前进. Going from child 0 (farthest) to the front, each row
        // takes the slot number of the row just in front of it before that row is itself updated,
        // so every row moves forward one slot.
        if (操作3)
        {
            for (int i = 0; i < 方块.transform.childCount; i++)
            {
                if (i< 方块.transform.childCount - 1)
                {
                    int idt = 方块.transform.GetChild(i + 1).GetComponent<blockPos>().当前位置;
                    // Slots above 8 have no entry in 目标模块位置. Such rows only take the new number
                    // and stay parked at slot 8's pose until their number drops to 8.
                    if (idt > 8)
                    {
                        方块.transform.GetChild(i).GetComponent<blockPos>().当前位置 = 方块.transform.GetChild(i + 1).GetComponent<blockPos>().当前位置;
                    }
                    else
                    {
                        // Position and scale tween together over 0.2 s to the new slot's y and
                        // scale.
                        方块.transform.GetChild(i).DOLocalMove(new Vector3(0,目标模块位置[idt].y), 0.2f);
                        方块.transform.GetChild(i).DOScale(new Vector3(目标模块位置[idt].x,目标模块位置[idt].x), 0.2f);
                        方块.transform.GetChild(i).GetComponent<blockPos>().当前位置 = 方块.transform.GetChild(i + 1).GetComponent<blockPos>().当前位置;
                    }
                }
                else
                {
                    // The front row moves in world space to the hero's height. The arrival test
                    // below waits for it to get there.
                    方块.transform.GetChild(i).DOMove(new Vector3(0, 主角.transform.position.y, 0), 0.2f);
                }
                
            }
            操作3 = false;
        }

        // Arrival is measured on world y alone. It fires when the front row is within 0.05 of the
        // hero, a step is pending (操作), and the row is not yet marked.
        float dis = Vector2.Distance(new Vector2(0, 方块.transform.GetChild(方块.transform.childCount - 1).transform.position.y), new Vector2(0, 主角.transform.position.y));
        if (dis < 0.05f && 操作 && 方块.transform.GetChild(方块.transform.childCount - 1).gameObject.GetComponent<blockPos>().是否删除 <= 0)
        {
            // Marking the row with 1 stops the arrival from firing again in later physics steps
            // while the row still exists. 方块消失 and 延时删除 only act on a row carrying this mark.
            方块.transform.GetChild(方块.transform.childCount - 1).gameObject.GetComponent<blockPos>().是否删除 = 1;

            // The event is resolved while the row is still present, since 到达事件处理 reads the stats
            // off 当前块.
            到达事件处理();
            操作 = false;
            操作3 = false;
            方块消失();
            // The row is destroyed 0.25 s later, after the block exit animations from 方块消失 have
            // started.
            时间处理器.开始携程(延时删除, 0.25f);

            // The snapshot is taken while the reached row still exists, so it is stored as slot 0.
            写入当前关卡();
            json信息.writeXinxi();

            角色响应.GetComponent<Animator>().Play("角色响应", 0, 0);
        }
        // The hero slides on x toward its column target at up to 移动速度2 per step. y and z are kept.
        Vector2 目标 = Vector2.MoveTowards(主角.transform.localPosition, 目标主角位置[当前位置x - 1], 移动速度2);
        主角.transform.localPosition = new Vector3(目标.x, 主角.transform.localPosition.y, 主角.transform.localPosition.z);
        if(主角.transform.localPosition.x - 目标主角位置[当前位置x - 1].x < 0.05f)
        {
            操作2 = false;
        }
    }
    public void 延时新建()
    {
        新方块组();
    }
    /// <summary>
    /// 方块消失
    /// </summary>
    public void 方块消失()
    {
        // Only acts on the row that 移动 has just marked as reached.
        if (方块.transform.GetChild(方块.transform.childCount - 1).gameObject.GetComponent<blockPos>().是否删除 != 1)
        {
            return;
        }
        // Blocks are named by column number, so neighbours can be found as name ± distance inside
        // the same row. Names outside 1 to 6 are not found and are skipped.
        int thisId = int.Parse(当前块.name);
        float 时间速度 = 1;
        bool 是否播放声音 = false;
        // Distance runs 3, 2, 1 while 时间速度 runs 1, 2, 3. Blocks three columns away leave after
        // 0.06 s, then 0.12 s, then the adjacent ones after 0.18 s. The reached block itself
        // leaves after 0.01 × 4 = 0.04 s.
        for (int i = 3; i > 0; i--)
        {
            if (当前块.transform.parent.Find((thisId + i).ToString()) != null)
            {
                // The vanish sound plays at most once per row, for the first neighbour whose
                // 是否出现() is true.
                if (当前块.transform.parent.Find((thisId + i).ToString()).GetComponent<block>().是否出现() && 是否播放声音 == false)
                {
                    是否播放声音 = true;
                    SoundManager.Instance.PlayEffect(SoundName.消失, 1f);
                }
                当前块.transform.parent.Find((thisId + i).ToString()).GetComponent<block>().开始退出 = true;
                当前块.transform.parent.Find((thisId + i).ToString()).GetComponent<block>().延时退出 = Time.time + 0.06f * 时间速度;
            }
            if (当前块.transform.parent.Find((thisId - i).ToString()) != null)
            {
                if (当前块.transform.parent.Find((thisId - i).ToString()).GetComponent<block>().是否出现() && 是否播放声音 == false)
                {
                    是否播放声音 = true;
                    SoundManager.Instance.PlayEffect(SoundName.消失, 1f);
                }
                当前块.transform.parent.Find((thisId - i).ToString()).GetComponent<block>().开始退出 = true;
                当前块.transform.parent.Find((thisId - i).ToString()).GetComponent<block>().延时退出 = Time.time + 0.06f * 时间速度;
            }
            时间速度++;
        }

        // 时间速度 is 4 after the loop, so the reached block exits first at +0.04 s.
        当前块.GetComponent<block>().开始退出 = true;
        当前块.GetComponent<block>().延时退出 = Time.time + 0.01f * 时间速度;
    }

    public void 延时删除()
    {
        // Destroys the front row only if it still carries the arrival mark, so a row that was not
        // reached is left alone.
        if (方块.transform.GetChild(方块.transform.childCount - 1).gameObject.GetComponent<blockPos>().是否删除 == 1)
        {
            Destroy(方块.transform.GetChild(方块.transform.childCount - 1).gameObject);
        }
    }
    /// <summary>
    /// Scans, then queues itself again after 2 seconds, so the scan repeats for as long as the
    /// Timing component keeps running.
    /// </summary>
    public void 定时检索世界()
    {
        检索世界();
        时间处理器.开始携程(定时检索世界, 2f);
    }

    /// <summary>
    /// Flashes every row from front to back, 0.075 s apart. With 10 rows the last flash starts
    /// 0.675 s after the first. Skipped during battles and after death.
    /// </summary>
    public void 检索世界()
    {
        if (!是否战斗)
        {
            float stime = 0;
            for (int i = 0; i < 方块.transform.childCount; i++)
            {
                int arr = 方块.transform.childCount - (1 + i);
                时间处理器.开始携程(方块.transform.GetChild(arr).GetComponent<blockPos>().闪烁, stime);
                stime += 0.075f;
            }
            SoundManager.Instance.PlayEffect(SoundName.检索, 1f);
        }
    }

    /// <summary>
    /// 继续游戏
    /// </summary>
    public void 向前移动()
    {
        // Adds one far row through 新方块组.
        新方块组();
    }

    public void 前进(int 方向)  //1左2中3右
    {
        // Taps that come within 冷却时间 of the last stamp are ignored.
        if(Time.time - 上一次移动 < 冷却时间)
        {
            return;
        }
        // 上一次移动 is stamped before the busy check, which means a blocked tap also restarts the
        // cooldown.
        上一次移动 = Time.time;

        // A step is still in progress, either moving or waiting for arrival.
        if (操作 || 操作2)
        {
            return;
        }
        操作 = false;

        // A left tap in column 1 or a right tap in column 6 becomes a straight step, so the column
        // stays between 1 and 6.
        if (当前位置x <= 1 && 方向 == 1)
        {
            方向 = 2;
        }
        else if (当前位置x >= 6 && 方向 == 3)
        {
            方向 = 2;
        }




        // Target column for the block lookup: one left, the same, or one right.
        int id = 当前位置x;
        switch (方向)
        {
            case 1:
                id = 当前位置x - 1;
                break;
            case 2:
                id = 当前位置x;
                break;
            case 3:
                id = 当前位置x + 1;
                break;
        }

        // The next row is found by name. It must exist and contain a child with the target
        // column's number, or the chained .gameObject access throws.
        GameObject obj = 方块.transform.Find("方块组" + (当前位置y + 1).ToString()).gameObject.transform.Find(id.ToString()).gameObject;
        当前块 = obj; //当前块

        // The hero's row and column are committed before the rows move, so a later save already
        // records the new position.
        当前位置y = 当前位置y + 1;

        switch (方向)
        {
            case 1:
                当前位置x = 当前位置x - 1;
                break;
            case 2:
                当前位置x = 当前位置x + 0;
                break;
            case 3:
                当前位置x = 当前位置x + 1;
                break;
        }



        目标方块位置 = new Vector2(0, 方块.transform.localPosition.y - 200);

        // Pairs with the increment in 新方块组 and 初始生成, so 列数 counts rows still ahead.
        列数 -= 1;

        // 操作 arms the arrival check in 移动, and 操作3 asks 移动 for one row shift.
        操作 = true;
        操作3 = true;

        switch (方向)
        {
            case 1:
                左按钮.GetComponent<Animator>().Play("自旋转左快", 0, 0);
                break;
            case 2:
                中按钮.GetComponent<Animator>().Play("鸟动快", 0, 0);
                break;
            case 3:
                右按钮.GetComponent<Animator>().Play("自旋转右快", 0, 0);
                break;
        }

        // Refreshes labels and writes state right after the tap, before the arrival resolves.
        同步();

        json信息.writeXinxi();

    }
    /// <summary>
    /// 到达事件处理
    /// </summary>
    public void 到达事件处理()
    {
        // The block's fields are read once here. The monster fields are copied into gm fields
        // because battles finish later, in 战斗结束, when 当前块 may already be gone.
        int 怪物攻击 = 当前块.GetComponent<block>().攻击;
        int 怪物血量 = 当前块.GetComponent<block>().血量;
        int 遇到类型 = 当前块.GetComponent<block>().类型;
        怪物奖励x = (int)(当前块.GetComponent<block>().奖励.x);
        怪物奖励y = (int)(当前块.GetComponent<block>().奖励.y);
        怪物阶级 = 当前块.GetComponent<block>().阶级;
        怪物名字 = 当前块.GetComponent<block>().名字;
        怪物类型 = 当前块.GetComponent<block>().类型;
        // Types 1, 100, 101 and 102 start a battle. These branches queue no 新方块组, because 战斗结束
        // adds the next row itself.
        if (遇到类型 == 1)
        {
            //关卡怪物
            切换战斗();
            SoundManager.Instance.PlayEffect(SoundName.攻击, 1f);
        }
        if (遇到类型 == 100)
        {
            切换战斗();
            SoundManager.Instance.PlayEffect(SoundName.攻击, 1f);
        }
        if (遇到类型 == 101)
        {
            切换战斗();
            SoundManager.Instance.PlayEffect(SoundName.攻击, 1f);
        }
        if (遇到类型 == 102)
        {
            切换战斗();
            SoundManager.Instance.PlayEffect(SoundName.攻击, 1f);
        }
        // Weapon treasure: attack grows by 奖励.x × 等级. With reward 30 at level 3 that is +90. 新方块组
        // is queued 0.41 s later, after the 0.25 s deletion of the reached row.
        if (遇到类型 == 2)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);
            主角攻击 += (int)(当前块.GetComponent<block>().奖励.x) * 等级;
            if(主角攻击 > 最高攻击)
            {
                最高攻击 = 主角攻击;
            }
            获得攻击奖励((int)(当前块.GetComponent<block>().奖励.x) * 等级, 当前块.GetComponent<block>().名字);
            SoundManager.Instance.PlayEffect(SoundName.武器获得, 1f);
        }
        // Potion treasure mirrors the weapon branch for HP, again scaled by 等级.
        if (遇到类型 == 3)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);
            主角血量 += (int)(当前块.GetComponent<block>().奖励.x) * 等级;
            if (主角血量 > 最高血量)
            {
                最高血量 = 主角血量;
            }
            获得血量奖励((int)(当前块.GetComponent<block>().奖励.x) * 等级, 当前块.GetComponent<block>().名字);
            SoundManager.Instance.PlayEffect(SoundName.血量获得, 1f);
        }
        if (遇到类型 == 4)
        {
            时间处理器.开始携程(新方块组, 0.41f);
            // Exploration: values 0 to 3499 of 0 to 9999, a 35% chance, spring a trap that costs
            // the tile's 攻击 in HP.
            int 几率 = UnityEngine.Random.Range(0, 10000);
            if (几率 < 3500)
            {
                //陷阱
                SoundManager.Instance.PlayEffect(SoundName.陷阱, 1f);
                主角扣血(怪物攻击, 当前块);
                陷阱信息(当前块);
            }
            else
            {
                // Grass outcome: the next idle payout's upper bound is multiplied by 攻击 / 2 in
                // integer division, so 攻击 7 gives 3.
                挂机倍率 = 怪物攻击 / 2;
                // −999 makes Time.time − 挂机收益时间 exceed any interval, so the boosted payout comes
                // on the next physics step outside battle.
                挂机收益时间 = -999;
                //草丛
            }
            道中计数 += 1;
            天道 += 1;
            SoundManager.Instance.PlayEffect(SoundName.草丛, 1f);
        }
        // Relic: the amount is one of the two reward values, picked by coin flip, times how far
        // the relic level (攻击) exceeds 等级, with at least 1. With 奖励 (40, 60), relic level 5 and 等级
        // 2, the factor is 3, giving 120 or 180.
        if (遇到类型 == 5)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);
            int mayi = UnityEngine.Random.Range(0, 2);
            int dianshu = (mayi == 0 ? (int)(当前块.GetComponent<block>().奖励.x) : (int)(当前块.GetComponent<block>().奖励.y)) * (当前块.GetComponent<block>().攻击 - 等级 <= 0 ? 1 : 当前块.GetComponent<block>().攻击 - 等级);
            // On success a second coin flip picks attack or HP. The gain is multiplied by 等级
            // again, so 120 becomes +240 at level 2. On failure the loss is the bare amount.
            if (获取宝藏几率成功(当前块))
            {
                int 属性 = UnityEngine.Random.Range(0, 2);
                switch (属性)
                {
                    case 0:
                        主角攻击 += dianshu * 等级;
                        if (主角攻击 > 最高攻击)
                        {
                            最高攻击 = 主角攻击;
                        }
                        宝藏好运攻击信息(当前块, dianshu, 当前块.GetComponent<block>().名字);
                        SoundManager.Instance.PlayEffect(SoundName.武器获得, 1f);
                        break;
                    case 1:
                        主角血量 += dianshu * 等级;
                        if (主角血量 > 最高血量)
                        {
                            最高血量 = 主角血量;
                        }
                        宝藏好运血量信息(当前块, dianshu, 当前块.GetComponent<block>().名字);
                        SoundManager.Instance.PlayEffect(SoundName.血量获得, 1f);
                        break;
                }
            }
            else
            {
                int 属性 = UnityEngine.Random.Range(0, 2);
                switch (属性)
                {
                    case 0:
                        // HP loss through 主角扣血 can end the run; attack loss stops at 0.
                        主角扣血(dianshu, 当前块);
                        宝藏霉运血量信息(当前块, dianshu);
                        SoundManager.Instance.PlayEffect(SoundName.陷阱, 1f);
                        break;
                    case 1:
                        主角减攻(dianshu);
                        宝藏霉运攻击信息(当前块, dianshu);
                        SoundManager.Instance.PlayEffect(SoundName.陷阱, 1f);
                        break;
                }

            }
        }
        // Plain and the three place types (7, 8, 9) count as a step. Places also open the shop for
        // their type.
        if (遇到类型 == 6)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);//平原
            SoundManager.Instance.PlayEffect(SoundName.划过, 1f);
        }
        if (遇到类型 == 7)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);//荒寺
            SoundManager.Instance.PlayEffect(SoundName.寺庙, 1f);
            商城打开(1);
            //打开商城
        }
        if (遇到类型 == 8)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);//道馆
            SoundManager.Instance.PlayEffect(SoundName.门铃, 1f);
            商城打开(2);
            //打开商城
        }
        if (遇到类型 == 9)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);//城镇
            商城打开(3);
            SoundManager.Instance.PlayEffect(SoundName.门铃, 1f);
        }
        // 魅魔 event: +1 to 10 × 小关等级 − 1 attack, since the integer top is excluded. At 小关等级 1 that
        // is 1 to 9.
        if (遇到类型 == 10)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);//魅魔
            int increase = UnityEngine.Random.Range(1, 10 * 小关等级);
            魅魔双修信息(当前块, increase);
            主角攻击 += increase;
            if (主角攻击 > 最高攻击)
            {
                最高攻击 = 主角攻击;
            }
            SoundManager.Instance.PlayEffect(SoundName.双修2, 1f);


            图像提示出现(图像400[1]);
        }
        // 少女 event mirrors the 魅魔 event for HP.
        if (遇到类型 == 11)
        {
            道中计数 += 1;
            天道 += 1;
            时间处理器.开始携程(新方块组, 0.41f);//少女
            int increase = UnityEngine.Random.Range(1, 10 * 小关等级);
            少女双修信息(当前块, increase);
            主角血量 += increase;
            if (主角血量 > 最高血量)
            {
                最高血量 = 主角血量;
            }

            图像提示出现(图像400[0]);


            SoundManager.Instance.PlayEffect(SoundName.双修1, 1f);
        }
        // One redraw after whichever branch ran; battle types redraw again when they end.
        同步();
    }
    /// <summary>
    /// 战斗结束
    /// </summary>
    /// <param name="是否胜利"></param>
    public void 战斗结束(bool 是否胜利,int 受到伤害)
    {
        // Damage is applied first. If it empties HP, 游戏结束 runs and sets 状态 2, and the reward step
        // for a win below still follows.
        主角扣血(受到伤害, 当前块);
        if (是否胜利)
        {
            击杀奖励(当前块, 受到伤害);
        }
        道中计数 += 1;
        天道 += 1;
        // Any boss advances the sub-stage. At 49 it stays at 49, and 修改子方块 then builds type 100
        // rows or, above 关卡等级 7, type 102 rows.
        if (怪物类型 == 100 || 怪物类型 == 101 || 怪物类型 == 102)
        {
            小关等级 += 1;
            if (小关等级 > 最大关卡配置)
            {
                小关等级 = 最大关卡配置;
            }
        }
        // Big-stage rule. A 101 boss advances while 关卡等级 ≤ 7, and a 102 always does, up to 15. So
        // 7 becomes 8 after a 101. From 8 on, 修改子方块 turns boss and monster rows into 101 or 102
        // types.
        if ((怪物类型 == 101 && 关卡等级 <= 7) || 怪物类型 == 102)
        {
            if (关卡等级 < 15)
            {
                关卡等级 += 1;
            }
        }

        // The next far row is added immediately, with no delay as in the non-battle arrivals.
        新方块组();
    }
    /// <summary>
    /// 获取宝藏几率
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public bool 获取宝藏几率成功(GameObject obj)
    {
        // Odds against 0 to 9999 by relic level minus hero level: hero higher 90%, equal 60%,
        // relic 1 higher 40%, 2 higher 30%, 3 higher 20%, 4 or more higher 10%.
        int 几率 = UnityEngine.Random.Range(0, 10000);
        if (等级 > obj.GetComponent<block>().攻击)
        {
            if (几率 < 9000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (等级 == obj.GetComponent<block>().攻击)
        {
            if (几率 < 6000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if ((obj.GetComponent<block>().攻击 - 等级) == 1)
        {
            if (几率 < 4000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if ((obj.GetComponent<block>().攻击 - 等级) == 2)
        {
            if (几率 < 3000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if ((obj.GetComponent<block>().攻击 - 等级) == 3)
        {
            if (几率 < 2000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if ((obj.GetComponent<block>().攻击 - 等级) >= 4)
        {
            if (几率 < 1000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        // Every integer difference is covered above, so this return is not reached.
        return false;
    }
    /// <summary>
    /// 主角扣血
    /// </summary>
    public void 主角扣血(int i, GameObject 对象)
    {
        // HP is clamped at 0. Callers that check 主角血量 > cost first, as the upgrade methods do,
        // leave at least 1 and never reach 游戏结束.
        主角血量 = 主角血量 - i;
        if (主角血量 < 0)
        {
            主角血量 = 0;
        }
        // 对象 is passed on but 游戏结束 does not read it, so the null from the upgrade methods is
        // harmless here.
        if (主角血量 <= 0)
        {
            游戏结束(对象);
        }
        // Only the hero's HP text is refreshed; the top bar waits for the next 同步.
        主角.transform.Find("血量").GetComponent<Text>().text = 主角血量.ToString();
    }
    /// <summary>
    /// Like 主角扣血 but for attack: clamped at 0, with no end-of-run check.
    /// </summary>
    public void 主角减攻(int i)
    {
        主角攻击 = 主角攻击 - i;
        if (主角攻击 < 0)
        {
            主角攻击 = 0;
        }
        主角.transform.Find("攻击").GetComponent<Text>().text = 主角攻击.ToString();
    }
    public void 游戏结束(GameObject 对象)
    {
        // Setting the battle flag stops idle payouts and world scans while the death screen is up.
        是否战斗 = true;

        // 状态 2 is written out at once, so the next 死亡惩罚 takes the reset branch. 死亡等级 0 means no
        // carry-over unless 死亡 is called later.
        状态 = 2;
        死亡等级 = 0;
        json信息.writeXinxi();

        把柄[0].SetActive(false);
        把柄[1].SetActive(false);

        // The panel shows the years count and the name of the last block reached, stored by
        // 到达事件处理.
        游戏失败.transform.Find("信息").Find("年").GetComponent<Text>().text = 天道.ToString();

        游戏失败.transform.Find("信息").Find("失败对象").GetComponent<Text>().text = 怪物名字;

        游戏失败.GetComponent<Animator>().Play("失败出", 0, 0);

        SoundManager.Instance.PlayBGM(SoundName.身灭, 1f);//身灭
    }
    public void 开始魂归()
    {
        游戏失败.GetComponent<Animator>().Play("失败退", 0, 0);
    }

    public void 切换魂归()
    {
        // The soul scene is spawned under this object at scale 1/192 on every axis, about 0.0052,
        // with its own camera turned on.
        GameObject obj = Instantiate(魂归);
        obj.transform.parent = this.transform;
        obj.transform.localPosition = new Vector3();

        obj.transform.localScale = new Vector3(1f/192f, 1f / 192f, 1f / 192f);
        obj.transform.Find("主体").Find("副相机").gameObject.SetActive(true);

        亡魂 = obj.transform.Find("主体").Find("拖尾粒子").gameObject;

        // 天道 / 2401 × 225, with a floor of 25. 天道 100 gives 9.4, which is raised to 25. 天道 1000
        // gives 93.7.
        obj.transform.Find("主体").Find("拖尾粒子").gameObject.GetComponent<hunpo>().确定时间 = ((float)天道 / 2401f) * 225;
        obj.transform.Find("主体").Find("拖尾粒子").gameObject.GetComponent<hunpo>().确定时间 = (obj.transform.Find("主体").Find("拖尾粒子").gameObject.GetComponent<hunpo>().确定时间 < 25) ? 25 : obj.transform.Find("主体").Find("拖尾粒子").gameObject.GetComponent<hunpo>().确定时间;

        // The main camera and board are switched off while the soul scene shows. 是否战斗 stays true,
        // so no idle or scan runs underneath.
        相机.gameObject.SetActive(false);
        this.gameObject.transform.Find("主体").gameObject.SetActive(false);

        是否战斗 = true;

        SoundManager.Instance.PlayBGM(SoundName.荒寺, 1f);//荒寺
    }

    /// <summary>
    /// 同步属性
    /// </summary>
    public void 同步()
    {
        // Hero label, title, title colour and base colour all come from 等级 through 信息设置.
        主角.transform.Find("血量").GetComponent<Text>().text = 主角血量.ToString();
        主角.transform.Find("攻击").GetComponent<Text>().text = 主角攻击.ToString();
        主角.transform.Find("名称").GetComponent<Text>().text = 信息设置.获取等级称谓(等级);
        主角.transform.Find("名称").GetComponent<Text>().color = 信息设置.获取主角等级颜色(等级);
        主角.transform.Find("底座").GetComponent<Image>().color = 信息设置.获取底座颜色(等级);


        上称谓.text = 信息设置.获取等级称谓(等级);
        上称谓.color = 信息设置.获取主角等级颜色(等级);

        灵力t.text = 主角攻击.ToString();
        精力t.text = 主角血量.ToString();
        // 修为 is shown against the threshold for the current level, for example "40 / 120" at level
        // 3.
        修为t.text = 修为.ToString() + " / " + 修为等级().ToString();
        金币t.text = 金币.ToString();
        天道t.text = 天道 + " 年";

        // Shows the steps taken toward the boss row.
        下一次天道.text = (道中计数).ToString();

        // Companion 灵力 and 精力 are re-derived on every redraw, so any change to 主角攻击 or 主角血量
        // reaches them here.
        同步继承();

        // The bars and the rest-screen panels are refreshed last, from the values set above.
        同步天道显示();
        同步显示属性();
    }

    public void 同步天道显示()
    {
        // At 0 both bars rest at their start (.y).
        if (道中计数 == 0)
        {
            天道显示.GetComponent<Image>().material.SetFloat("_Clip", 天道区间.y);
            天劫显示.GetComponent<Image>().material.SetFloat("_Clip", 天劫区间.y);
        }
        else
        {
            // Below 38 the 天道 bar moves from 13.3 toward 10.62 over 38 steps; step 19 gives 13.3 −
            // 0.5 × 2.68 = 11.96. From 38 on, that bar keeps its last value while the 天劫 bar moves
            // over the next 11 steps, from 15.7 down to 13.3 at step 49.
            if (道中计数 < 38)
            {
                天劫显示.GetComponent<Image>().material.SetFloat("_Clip", 天劫区间.y);
                天道显示.GetComponent<Image>().material.SetFloat("_Clip", 天道区间.y + ((float)道中计数 / 38f) * (天道区间.x - 天道区间.y));
            }
            else
            {
                天劫显示.GetComponent<Image>().material.SetFloat("_Clip", 天劫区间.y + (((float)道中计数 - 38f) / 11f) * (天劫区间.x - 天劫区间.y));
            }
        }
        // The 神道 bar tracks position inside each block of 7 sub-stages. 小关等级 3 gives 15.25 − 3/7 ×
        // 1.65 ≈ 14.54, and multiples of 7 sit at the end value 13.6.
        if (小关等级 % 7 == 0)
        {
            神道显示.GetComponent<Image>().material.SetFloat("_Clip", 神道区间.x);
        }
        else
        {
            int thisN = 小关等级 % 7;
            神道显示.GetComponent<Image>().material.SetFloat("_Clip", 神道区间.y - ((float)thisN /7f) * (神道区间.y - 神道区间.x));
        }
    }
    /// <summary>
    /// 加载模块（内置方法）
    /// </summary>
    public void 新方块组()
    {
        // Both counters rise before naming, so the new row is "方块组" + the new 总列数, and odd counts
        // use 方块组[1].
        总列数 += 1;
        列数 += 1;

        GameObject obj;
        if (总列数 % 2 == 1)
        {
            obj = Instantiate(方块组[1]);
        }
        else
        {
            obj = Instantiate(方块组[0]);
        }
        // Contents are rolled before the row joins 方块, using the current 道中计数, level and map
        // progress.
        修改子方块(1, obj);

        // The current farthest row is read before the new row is parented, because the new row is
        // about to take index 0.
        GameObject firstPos = 方块.transform.GetChild(0).gameObject;

        obj.transform.parent = 方块.transform;
        obj.name = "方块组" + 总列数.ToString();
        obj.transform.localScale = new Vector3(目标模块位置[8].x, 目标模块位置[8].x, 1);
        obj.transform.SetAsFirstSibling();

        // Slot number continues from the farthest row. If that row has slot 9, this one gets 10
        // and stays parked at slot 8's pose until the shifts in 移动 bring it to 8.
        obj.GetComponent<blockPos>().当前位置 = firstPos.GetComponent<blockPos>().当前位置 + 1;

        // Placed at slot 8's y and scale (0.1), whatever its slot number.
        obj.transform.localPosition = new Vector3(0, 目标模块位置[8].y, 0);
    }

    /// <summary>
    /// 加载场景
    /// </summary>
    public void 初始生成()
    {
        // Only loads a new random map when no map progress exists. After 加载模块(1, 0) progress is
        // already 1, so map 1/0 is used.
        if (当前模块进度 == 0)
        {
            新模块开始创建();
        }


        float 缩放 = -150;
        // Builds ten rows. Each is inserted first, so row i = 0 ends nearest the hero with slot 0,
        // and row 9 is farthest with slot 9, parked at slot 8's pose. The ten 修改子方块 calls use map
        // keys 10 down to 1 and then load the next map.
        for (int i = 0; i < 10; i++)
        {
            总列数 += 1;
            列数 += 1;

            GameObject obj;
            if (总列数 % 2 == 1)
            {
                obj = Instantiate(方块组[1]);
            }
            else
            {
                obj = Instantiate(方块组[0]);
            }
            obj.transform.parent = 方块.transform;
            obj.name = "方块组" + 总列数.ToString();
            if (i < 9)
            {
                缩放 = 目标模块位置[i].x;
            }
            else
            {
                缩放 = 目标模块位置[8].x;
            }
            obj.transform.localScale = new Vector3(缩放, 缩放, 1);

            if (i < 9)
            {
                缩放 = 目标模块位置[i].y;
            }
            else
            {
                缩放 = 目标模块位置[8].y;
            }
            obj.transform.localPosition = new Vector3(0, 缩放, 0);

            obj.transform.SetAsFirstSibling();
            obj.GetComponent<blockPos>().当前位置 = i;
            // Here contents are rolled after parenting; 新方块组 rolls them before parenting.
            修改子方块(1, obj);
        }
        // The fresh board is stored right away, front row as slot 0.
        写入当前关卡();
    }

    public void 新模块开始创建()
    {

        int id = 1;

        // At level 1 there is a 1-in-10000 chance (only a roll of 0) of using map folder 2;
        // otherwise folder 1.
        if (等级 == 1)
        {
            if (UnityEngine.Random.Range(0, 10000) < 1)
            {
                id = 2;
            }
            else
            {
                id = 1;
            }
        }

        // Map number 1 to 100, since the integer top is excluded.
        加载场景(id, UnityEngine.Random.Range(1, 101));

        // Progress restarts so the next built row reads key 10 of the new map.
        当前模块进度 = 1;
    }

    public void 加载模块(int 文件, int 序号)
    {
        加载场景(文件, 序号);
        // Progress is only started when none exists. Otherwise the next row keeps reading the same
        // key position in the newly loaded map.
        if (当前模块进度 == 0)
        {
            当前模块进度 = 1;
        }
    }


    /// <summary>
    /// 对方块进行随机生成
    /// </summary>
    /// <param name="id"></param>
    /// <param name="obj"></param>
    public void 修改子方块(int id, GameObject obj)
    {
        // One column from 1 to 6 is chosen to have its boss stats halved. This happens only on the
        // boss row, when 道中计数 has reached 49. Otherwise the value -999 matches no column.
        int 减半列 = -999;
        // The halving column is rolled once per row, before the column loop, so at most one boss
        // in the row is weakened.
        if (道中计数 >= 49)
        {
            减半列 = UnityEngine.Random.Range(1, 7);
        }
        // Columns are the children named "1" to "6". Each gets a type, stats, sprite and name,
        // then 刷新.
        for (int i = 1; i <= 6; ++i)
        {
            // Placeholder stats. Every monster and boss type and types 2 to 5 overwrite them
            // below; other types keep these values.
            obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = UnityEngine.Random.Range(1, 3);
            obj.transform.Find(i.ToString()).GetComponent<block>().血量 = UnityEngine.Random.Range(1, 20);
            int 类型 = 1;
            // Boss row once 道中计数 reaches 49. At 小关等级 not divisible by 7 all six blocks are type
            // 100. At multiples of 7 they are 101, or 102 above 关卡等级 7. At 小关等级 14 with 关卡等级 3 the
            // row is six type 101 bosses.
            if (道中计数 >= 49 && 小关等级 % 7 != 0)
            {
                obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 100;
            }
            else if (道中计数 >= 49 && 小关等级 % 7 == 0)
            {
                // At the top sub-stage, 49 = 7 × 7, type 100 is used instead of 101, still
                // switching to 102 above 关卡等级 7.
                if (小关等级 == 最大关卡配置)
                {
                    obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 100;
                    if (关卡等级 > 7)
                    {
                        obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 102;
                    }
                }
                else
                {
                    obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 101;
                    if (关卡等级 > 7)
                    {
                        obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 102;
                    }
                }
            }
            else
            {
                int 类型d = 0;
                switch (i)
                {
                    case 1:
                        // Normal rows take each column's type from the current map row. Progress 1
                        // reads key 10, and progress 10 reads key 1.
                        类型d = 当前模块[10 - 当前模块进度 + 1].类型1;
                        break;
                    case 2:
                        类型d = 当前模块[10 - 当前模块进度 + 1].类型2;
                        break;
                    case 3:
                        类型d = 当前模块[10 - 当前模块进度 + 1].类型3;
                        break;
                    case 4:
                        类型d = 当前模块[10 - 当前模块进度 + 1].类型4;
                        break;
                    case 5:
                        类型d = 当前模块[10 - 当前模块进度 + 1].类型5;
                        break;
                    case 6:
                        类型d = 当前模块[10 - 当前模块进度 + 1].类型6;
                        break;
                }
                obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 类型d;
                // Above 关卡等级 7, plain monsters from the map come up as big-stage bosses.
                if (关卡等级 > 7)
                {
                    if (类型d == 1)
                    {
                        obj.transform.Find(i.ToString()).GetComponent<block>().类型 = 101;
                    }
                }
            }
            // Reads back the final type, which may have been replaced above, to choose the block
            // setup.
            类型 = obj.transform.Find(i.ToString()).GetComponent<block>().类型;

            switch (类型)
            {
                case 1:
                    //关卡怪物

                    int guaiwutupian1 = 信息设置.获取关卡怪物随机(关卡等级);


                    // Monster sprite and name come from the same random picture index, which is
                    // also stored in 怪物种类 for saving.
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 怪物图[guaiwutupian1];
                    //名字
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取怪物信息(关卡等级, guaiwutupian1);
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物种类 = guaiwutupian1;
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物类别 = 1;
                    obj.transform.Find(i.ToString()).transform.Find("底").gameObject.SetActive(true);



                    int baAttackDown = 0;
                    int baAttackUp = 0;
                    int baBloodDown = 0;
                    int baBloodUp = 0;
                    // "most1" holds [[attack low, attack high], [HP low, HP high]] for this
                    // sub-stage. If 小关等级 were above the cap, the bounds would stay 0 and Range(0,
                    // 1) would give 0.
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["most1"].ToString());
                        baAttackDown = (int)root[0][0];
                        baAttackUp = (int)root[0][1];
                        baBloodDown = (int)root[1][0];
                        baBloodUp = (int)root[1][1];
                    }
                    // The +1 makes the integer draws include the upper bound.
                    int rankNum = UnityEngine.Random.Range(baAttackDown, baAttackUp + 1);
                    int rankBlood = UnityEngine.Random.Range(baBloodDown, baBloodUp + 1);

                    // Rank comes from where the combined roll falls in the combined range. The
                    // rank thresholds are explained in 高地阶级判断.
                    int rank = 高地阶级判断(rankNum + rankBlood, baAttackDown + baBloodDown, baAttackUp + baBloodUp + 2);

                    // Attack scales with the big stage and HP with the sub-stage. Rank 2 at 关卡等级 3
                    // gives 60 attack, and rank 3 at 小关等级 4 gives 60 HP.
                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = rankNum * (关卡等级 * 10);
                    obj.transform.Find(i.ToString()).GetComponent<block>().血量 = rankBlood * (小关等级 * 5);
                    obj.transform.Find(i.ToString()).GetComponent<block>().阶级 = rank;

                    baAttackDown = 0;
                    baAttackUp = 0;
                    baBloodDown = 0;
                    baBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        // "gwdl" reward ranges, with both upper bounds multiplied by 小关等级. With
                        // [[5, 10], [3, 6]] at 小关等级 4, x (gold) is 5 to 40 and y (修为) is 3 to 24.
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["gwdl"].ToString());
                        baAttackDown = (int)root[0][0];
                        baAttackUp = (int)root[0][1] * 小关等级;
                        baBloodDown = (int)root[1][0];
                        baBloodUp = (int)root[1][1] * 小关等级;
                    }

                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(baAttackDown, baAttackUp + 1), UnityEngine.Random.Range(baBloodDown, baBloodUp + 1));

                    // Values 1 to 99 out of 1 to 9999, about 1%, make a rare monster.
                    if (UnityEngine.Random.Range(1, 10000) < 100)
                    {
                        int pianruP = UnityEngine.Random.Range(0, 2);
                        switch (pianruP)
                        {
                            case 0:
                                // One stat is multiplied by 10 × 关卡等级 × 5, which is ×100 at 关卡等级
                                // 2, and one reward value ×10. Rank is not changed.
                                obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 * 10 * (关卡等级 * 5);
                                break;
                            case 1:
                                obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 * 10 * (关卡等级 * 5);
                                break;
                        }
                        int pian = UnityEngine.Random.Range(0, 2);
                        if (pian == 0)
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x * 10, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y);
                        }
                        else
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y * 10);
                        }
                    }
                    break;
                // Sub-stage boss: same steps as a normal monster but with the "dz" ranges, plus
                // the halving column.
                case 100:
                    //小关卡boss


                    int guaiwutupian2 = 信息设置.获取关卡怪物随机(关卡等级);


                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 怪物图[guaiwutupian2];
                    //名字
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取怪物信息(关卡等级, guaiwutupian2);
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物种类 = guaiwutupian2;
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物类别 = 100;
                    obj.transform.Find(i.ToString()).transform.Find("底").gameObject.SetActive(true);



                    int bossAttackDown = 0;
                    int bossAttackUp = 0;
                    int bossBloodDown = 0;
                    int bossBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["dz"].ToString());
                        bossAttackDown = (int)root[0][0];
                        bossAttackUp = (int)root[0][1];
                        bossBloodDown = (int)root[1][0];
                        bossBloodUp = (int)root[1][1];
                    }
                    int bossRankNum = UnityEngine.Random.Range(bossAttackDown, bossAttackUp + 1);
                    int bossRankBlood = UnityEngine.Random.Range(bossBloodDown, bossBloodUp + 1);

                    // Same rank rule as for normal monsters, applied to the "dz" ranges.
                    int bossRank = 高地阶级判断(bossRankNum + bossRankBlood, bossAttackDown + bossBloodDown, bossAttackUp + bossBloodUp + 2);

                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = bossRankNum * (关卡等级 * 10);
                    obj.transform.Find(i.ToString()).GetComponent<block>().血量 = bossRankBlood * (小关等级 * 5);
                    obj.transform.Find(i.ToString()).GetComponent<block>().阶级 = bossRank;

                    bossAttackDown = 0;
                    bossAttackUp = 0;
                    bossBloodDown = 0;
                    bossBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["gwdl"].ToString());
                        bossAttackDown = (int)root[0][0];
                        bossAttackUp = (int)root[0][1] * 小关等级;
                        bossBloodDown = (int)root[1][0];
                        bossBloodUp = (int)root[1][1] * 小关等级;
                    }

                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(bossAttackDown, bossAttackUp + 1), UnityEngine.Random.Range(bossBloodDown, bossBloodUp + 1));

                    // Integer halving, so 75 attack becomes 37. Rank drops to 0, which gives the
                    // lowest kill reward in 击杀奖励.
                    if (减半列 == i)
                    {
                        obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 / 2;
                        obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 / 2;
                        obj.transform.Find(i.ToString()).GetComponent<block>().阶级 = 0;
                    }


                    // The rare boost is rolled after halving, so a halved boss can still be
                    // boosted.
                    if (UnityEngine.Random.Range(1, 10000) < 100)
                    {
                        int pianruP = UnityEngine.Random.Range(0, 2);
                        switch (pianruP)
                        {
                            case 0:
                                obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 * 10 * (关卡等级 * 5);
                                break;
                            case 1:
                                obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 * 10 * (关卡等级 * 5);
                                break;
                        }
                        int pian = UnityEngine.Random.Range(0, 2);
                        if (pian == 0)
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x * 10, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y);
                        }
                        else
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y * 10);
                        }
                    }
                    break;
                // Big-stage boss. Up to 关卡等级 7 the picture and name follow the stage; above it one
                // of 1 to 7 is picked at random.
                case 101:
                    //大关卡boss

                    int boss2 = 关卡等级;
                    if (关卡等级 > 7)
                    {
                        boss2 = UnityEngine.Random.Range(1, 8);
                    }
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取boss信息(boss2);
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = boss图[boss2];
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物种类 = boss2;
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物类别 = 101;
                    obj.transform.Find(i.ToString()).transform.Find("底").gameObject.SetActive(true);



                    int bBossAttackDown = 0;
                    int bBossAttackUp = 0;
                    int bBossBloodDown = 0;
                    int bBossBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        // "boss" is a flat pair rather than ranges: the first value multiplies
                        // attack and the second HP, with no random roll.
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["boss"].ToString());
                        bBossAttackDown = (int)root[0];
                        bBossAttackUp = (int)root[1];
                    }
                    int bBossRankNum = bBossAttackDown;
                    int bBossRankBlood = bBossAttackUp;

                    // Fixed rank 3, which gives the ×5 kill reward.
                    int bBossRank = 3;

                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = bBossRankNum * (关卡等级 * 10);
                    obj.transform.Find(i.ToString()).GetComponent<block>().血量 = bBossRankBlood * (小关等级 * 5);
                    obj.transform.Find(i.ToString()).GetComponent<block>().阶级 = bBossRank;

                    bBossAttackDown = 0;
                    bBossAttackUp = 0;
                    bBossBloodDown = 0;
                    bBossBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["gwdl"].ToString());
                        bBossAttackDown = (int)root[0][0];
                        bBossAttackUp = (int)root[0][1] * 小关等级;
                        bBossBloodDown = (int)root[1][0];
                        bBossBloodUp = (int)root[1][1] * 小关等级;
                    }

                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(bBossAttackDown, bBossAttackUp + 1), UnityEngine.Random.Range(bBossBloodDown, bBossBloodUp + 1));

                    // Halving keeps rank 3 for this type, unlike type 100.
                    if (减半列 == i)
                    {
                        obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 / 2;
                        obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 / 2;
                    }

                    if (UnityEngine.Random.Range(1, 10000) < 100)
                    {
                        int pianruP = UnityEngine.Random.Range(0, 2);
                        switch (pianruP)
                        {
                            case 0:
                                obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 * 10 * (关卡等级 * 5);
                                break;
                            case 1:
                                obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 * 10 * (关卡等级 * 5);
                                break;
                        }
                        int pian = UnityEngine.Random.Range(0, 2);
                        if (pian == 0)
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x * 10, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y);
                        }
                        else
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y * 10);
                        }
                    }
                    break;
                // Super god: the 方块图[0] sprite is replaced at once by the 超级神图 picture below.
                case 102:
                    //超级神
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[0];
                    // Above 关卡等级 7 the picture is one of 1 to 3.
                    int boss3 = 关卡等级;
                    if (关卡等级 > 7)
                    {
                        boss3 = UnityEngine.Random.Range(1,4);
                    }
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取超级神(boss3);
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 超级神图[boss3];
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物种类 = boss3;
                    obj.transform.Find(i.ToString()).GetComponent<block>().怪物类别 = 102;
                    obj.transform.Find(i.ToString()).transform.Find("底").gameObject.SetActive(true);



                    int lBossAttackDown = 0;
                    int lBossAttackUp = 0;
                    int lBossBloodDown = 0;
                    int lBossBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["boss"].ToString());
                        lBossAttackDown = (int)root[0];
                        lBossAttackUp = (int)root[1];
                    }
                    int lBossRankNum = lBossAttackDown;
                    int lBossRankBlood = lBossAttackUp;

                    int lBossRank = 3;

                    // Same "boss" pair as type 101 but ten times stronger, at fixed rank 3.
                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = lBossRankNum * (关卡等级 * 10) * 10;
                    obj.transform.Find(i.ToString()).GetComponent<block>().血量 = lBossRankBlood * (小关等级 * 5) * 10;
                    obj.transform.Find(i.ToString()).GetComponent<block>().阶级 = lBossRank;

                    lBossAttackDown = 0;
                    lBossAttackUp = 0;
                    lBossBloodDown = 0;
                    lBossBloodUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["gwdl"].ToString());
                        lBossAttackDown = (int)root[0][0];
                        lBossAttackUp = (int)root[0][1] * 小关等级;
                        lBossBloodDown = (int)root[1][0];
                        lBossBloodUp = (int)root[1][1] * 小关等级;
                    }

                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(lBossAttackDown, lBossAttackUp + 1), UnityEngine.Random.Range(lBossBloodDown, lBossBloodUp + 1));

                    if (减半列 == i)
                    {
                        obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 / 2;
                        obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 / 2;
                    }

                    if (UnityEngine.Random.Range(1, 10000) < 100)
                    {
                        int pianruP = UnityEngine.Random.Range(0, 2);
                        switch (pianruP)
                        {
                            case 0:
                                // The rare boost for this type adds another ×10 on top of the
                                // usual factor.
                                obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = obj.transform.Find(i.ToString()).GetComponent<block>().攻击 * 10 * (关卡等级 * 5) * 10;
                                break;
                            case 1:
                                obj.transform.Find(i.ToString()).GetComponent<block>().血量 = obj.transform.Find(i.ToString()).GetComponent<block>().血量 * 10 * (关卡等级 * 5) * 10;
                                break;
                        }
                        int pian = UnityEngine.Random.Range(0, 2);
                        if (pian == 0)
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x * 10, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y);
                        }
                        else
                        {
                            obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x, obj.transform.Find(i.ToString()).GetComponent<block>().奖励.y * 10);
                        }
                    }

                    break;
                // Weapon treasure: the two stat labels are destroyed and "单独" shows the single
                // value in yellow.
                case 2:
                    //宝藏-武器
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[1];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取宝藏秘宝信息(关卡等级);
                    int weaponDown = 0;
                    int weaponUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        // "mb" is a flat pair, both ends scaled by 小关等级. [2, 5] at 小关等级 3 gives 6
                        // to 15.
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["mb"].ToString());
                        weaponDown = (int)root[0] * 小关等级;
                        weaponUp = (int)root[1] * 小关等级;
                    }
                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(weaponDown, weaponUp + 1), 0);
                    // 攻击 mirrors 奖励.x so the value is saved and restored with the block. 到达事件处理
                    // pays 奖励.x × 等级.
                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = (int)obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x;
                    obj.transform.Find(i.ToString()).transform.Find("单独").gameObject.SetActive(true);
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().text = obj.transform.Find(i.ToString()).GetComponent<block>().攻击.ToString();
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(1f, 0.9372549f, 0f, 0.7058824f);
                    break;
                // Potion treasure: same layout as the weapon, with "dy" ranges and HP mirroring
                // 奖励.x.
                case 3:
                    //宝藏药水
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[2];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取宝藏丹药信息(关卡等级);
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                    int potionDown = 0;
                    int potionUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["dy"].ToString());
                        potionDown = (int)root[0] * 小关等级;
                        potionUp = (int)root[1] * 小关等级;
                    }
                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(potionDown, potionUp + 1), 0);
                    obj.transform.Find(i.ToString()).GetComponent<block>().血量 = (int)obj.transform.Find(i.ToString()).GetComponent<block>().奖励.x;
                    obj.transform.Find(i.ToString()).transform.Find("单独").gameObject.SetActive(true);
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().text = obj.transform.Find(i.ToString()).GetComponent<block>().血量.ToString();
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(0.16862746f, 1f, 0.03137255f, 0.7058824f);
                    break;
                // Exploration tile: 攻击 serves both as the trap damage and as the base of the grass
                // multiplier.
                case 4:
                    //探索

                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[3];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = UnityEngine.Random.Range(1, 10);
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                    obj.transform.Find(i.ToString()).transform.Find("单独").gameObject.SetActive(true);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = "探索";

                    int explorationDown = 0;
                    int explorationUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        // "xj": the low end is used as is and the high end is multiplied by 关卡等级.
                        // [2, 5] at 关卡等级 3 gives 2 to 15, replacing the 1 to 9 roll above.
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["xj"].ToString());
                        explorationDown = (int)root[0];
                        explorationUp = (int)root[1] * 关卡等级;
                    }

                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = UnityEngine.Random.Range(explorationDown, explorationUp + 1);
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().text = obj.transform.Find(i.ToString()).GetComponent<block>().攻击.ToString();
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(0.9411765f, 0.03137255f, 1f, 0.7058824f);
                    break;
                // Relic: 攻击 is the relic level, 1 to 7 from 获取宝藏等级. It is compared with 等级 for the
                // success odds and multiplies the payout.
                case 5:
                    //遗迹

                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[4];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = 信息设置.获取遗迹名();
                    obj.transform.Find(i.ToString()).transform.Find("单独").gameObject.SetActive(true);
                    int newValue = 获取宝藏等级();
                    obj.transform.Find(i.ToString()).GetComponent<block>().攻击 = newValue;
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().text = newValue.ToString();
                    obj.transform.Find(i.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(0.9411765f, 0.03137255f, 1f, 0.7058824f);
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                    int deviceDown = 0;
                    int deviceUp = 0;
                    if (小关等级 <= 最大关卡配置)
                    {
                        // "bj" pair scaled by 小关等级. x and y are rolled separately, and 到达事件处理
                        // picks one of them by coin flip.
                        JsonData root = JsonMapper.ToObject(json信息.关卡配置[小关等级.ToString()]["bj"].ToString());
                        deviceDown = (int)root[0] * 小关等级;
                        deviceUp = (int)root[1] * 小关等级;
                    }
                    obj.transform.Find(i.ToString()).GetComponent<block>().奖励 = new Vector2(UnityEngine.Random.Range(deviceDown, deviceUp + 1), UnityEngine.Random.Range(deviceDown, deviceUp + 1));
                    break;
                // Plain: nearly every child is destroyed, leaving an empty tile.
                case 6:
                    //荒原
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("标").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("背景").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("名称").gameObject);
                    break;
                // Temple, hall and town (7, 8, 9) only set a sprite and a fixed name. The shop
                // content is rolled when the tile is reached.
                case 7:
                    //商城
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[6];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = "寺庙";
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                    break;
                case 8:
                    //道馆
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[7];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = "道馆";
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                    break;
                case 9:
                    //城镇
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[8];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = "城镇";
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                    break;
                // Companion tiles (10, 11) keep the placeholder stats; only sprite and name
                // change.
                case 10:
                    //魅魔
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[9];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = "双修";
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                    break;
                case 11:
                    //少女
                    obj.transform.Find(i.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[10];
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("攻击").gameObject);
                    Destroy(obj.transform.Find(i.ToString()).transform.Find("血量").gameObject);
                    obj.transform.Find(i.ToString()).GetComponent<block>().名字 = "双修";
                    obj.transform.Find(i.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                    break;
            }
            // Lets the block redraw itself from the fields just set.
            obj.transform.Find(i.ToString()).GetComponent<block>().刷新();
        }
        // Reset after the loop, so all six columns saw the counter at 49 or more and the whole row
        // became bosses. The counter restarts when the boss row is built, not when it is reached.
        if (道中计数 >= 49)
        {
            道中计数 = 0;
        }

        // Boss rows also use up a map position, even though they read nothing from 当前模块. After the
        // tenth row a new map is loaded and progress returns to 1.
        当前模块进度 += 1;
        if (当前模块进度 > 10)
        {
            新模块开始创建();
        }
    }

    public void 写入当前关卡()
    {
        // The row count is read once. The dictionary only has slots 0 to 19, so at most 20 rows
        // may exist at this point.
        int m2 = 方块.transform.childCount;

        for (int i = 0; i < m2; i++)
        {
            // Reverses the order so slot 0 is the last child, the row at the hero. Column t is
            // read from child index t, so block children must stay in column order.
            int m = 方块.transform.childCount - (1 + i);
            for (int t = 0; t < 6; t++)
            {
                // id is stored 0-based; 重新打开场景 adds 1 to find the child by name.
                保存信息t.id = t;
                保存信息t.名字 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().名字;
                保存信息t.奖励 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().奖励;
                保存信息t.怪物图 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().怪物种类;
                保存信息t.攻击 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().攻击;
                保存信息t.血量 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().血量;
                保存信息t.类型 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().类型;
                保存信息t.阶级 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().阶级;
                保存信息t.怪物类别 = 方块.transform.GetChild(i).transform.GetChild(t).gameObject.GetComponent<block>().怪物类别;

                // Storing a struct copies it, so reusing 保存信息t for the next column leaves this
                // entry as it is.
                保存的关卡[m][t] = 保存信息t;
            }
        }
    }

    /// <summary>
    /// Writes one saved block into slot i (row 0 to 19) and column j (0 to 5), using the shared
    /// buffer.
    /// </summary>
    public void 写入关卡信息(int i,int j,int id, int 类型, string 名字, int 攻击, int 血量, Vector2 奖励, int 阶级, int 怪物图, int 怪物类别)
    {
        保存信息t.id = id;
        保存信息t.名字 = 名字;
        保存信息t.奖励 = 奖励;
        保存信息t.怪物图 = 怪物图;
        保存信息t.攻击 = 攻击;
        保存信息t.血量 = 血量;
        保存信息t.类型 = 类型;
        保存信息t.阶级 = 阶级;
        保存信息t.怪物类别 = 怪物类别;

        保存的关卡[i][j] = 保存信息t;
    }

    public void 重新打开上一次场景()
    {
        // A new random map is loaded first. Rows generated after the restored ones come from a
        // fresh map with progress 1; restored rows do not consume map positions.
        新模块开始创建();
        float 缩放 = -150;
        // Slot 0 is skipped and restoring starts at slot 1, one row past the row that was being
        // reached when the snapshot was taken. The loop stops at the first slot whose column 0 is
        // blank.
        for (int i = 1; i < 20; i++)
        {
            if (保存的关卡[i][0].类型 == 0)
            {
                return;
            }
            总列数 += 1;
            列数 += 1;

            GameObject obj;
            if (总列数 % 2 == 1)
            {
                obj = Instantiate(方块组[1]);
            }
            else
            {
                obj = Instantiate(方块组[0]);
            }

            // Each saved column is rebuilt into the new row before it joins 方块.
            for (int t = 0; t < 6; t++)
            {
                重新打开场景(保存的关卡[i][t].id, obj, 保存的关卡[i][t].类型, 保存的关卡[i][t].名字, 保存的关卡[i][t].攻击, 保存的关卡[i][t].血量,保存的关卡[i][t].奖励, 保存的关卡[i][t].阶级,保存的关卡[i][t].怪物图);
            }

            obj.transform.parent = 方块.transform;
            obj.name = "方块组" + 总列数.ToString();
            // Slot i takes pose i − 1, so slot 1 becomes the front. Slots 10 and above are parked
            // at slot 8's pose.
            if (i < 10)
            {
                缩放 = 目标模块位置[i - 1].x;
            }
            else
            {
                缩放 = 目标模块位置[8].x;
            }
            obj.transform.localScale = new Vector3(缩放, 缩放, 1);

            if (i < 10)
            {
                缩放 = 目标模块位置[i - 1].y;
            }
            else
            {
                缩放 = 目标模块位置[8].y;
            }
            obj.transform.localPosition = new Vector3(0, 缩放, 0);

            obj.transform.SetAsFirstSibling();
            // Each row goes in first, so the first restored row ends nearest the hero, with slot
            // number i − 1 matching its pose.
            obj.GetComponent<blockPos>().当前位置 = i - 1;
        }
    }

    public void 重新打开场景(int id,GameObject obj, int 类型, string 名字, int 攻击, int 血量,Vector2 奖励, int 阶级,int 怪物图t)
    {
        // Saved ids are 0-based, while block children are named "1" to "6".
        id += 1;
        obj.transform.Find(id.ToString()).GetComponent<block>().类型 = 类型;
        switch (类型)
        {
            // Monster types restore the saved stats, rank and reward as they are. Nothing is
            // re-rolled, so a reloaded monster matches the one that was saved.
            case 1:
                //关卡怪物
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 怪物图[怪物图t];
                //名字
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 名字;
                obj.transform.Find(id.ToString()).GetComponent<block>().怪物种类 = 怪物图t;
                obj.transform.Find(id.ToString()).GetComponent<block>().怪物类别 = 1;
                obj.transform.Find(id.ToString()).transform.Find("底").gameObject.SetActive(true);

                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = 攻击;
                obj.transform.Find(id.ToString()).GetComponent<block>().血量 = 血量;
                obj.transform.Find(id.ToString()).GetComponent<block>().阶级 = 阶级;

                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;

                break;
            case 100:
                //小关卡boss
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 怪物图[怪物图t];
                //名字
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 名字;
                obj.transform.Find(id.ToString()).GetComponent<block>().怪物种类 = 怪物图t;
                obj.transform.Find(id.ToString()).GetComponent<block>().怪物类别 = 100;
                obj.transform.Find(id.ToString()).transform.Find("底").gameObject.SetActive(true);

                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = 攻击;
                obj.transform.Find(id.ToString()).GetComponent<block>().血量 = 血量;
                obj.transform.Find(id.ToString()).GetComponent<block>().阶级 = 阶级;

                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;
                break;
            // Bosses of type 101 get their stored picture but a name drawn again from 信息设置, picked
            // at random above 关卡等级 7. Rank is fixed at 3.
            case 101:
                //大关卡boss
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = boss图[怪物图t];

                int temp = 关卡等级;
                if (关卡等级 > 7)
                {
                    temp = UnityEngine.Random.Range(1, 8);
                }
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 信息设置.获取boss信息(temp);

                obj.transform.Find(id.ToString()).GetComponent<block>().怪物种类 = 怪物图t;
                obj.transform.Find(id.ToString()).GetComponent<block>().怪物类别 = 101;
                obj.transform.Find(id.ToString()).transform.Find("底").gameObject.SetActive(true);

                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = 攻击;
                obj.transform.Find(id.ToString()).GetComponent<block>().血量 = 血量;
                obj.transform.Find(id.ToString()).GetComponent<block>().阶级 = 3;
                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;
                break;
            // For type 102 the sprite uses the saved picture index, while 怪物种类 is set to the
            // freshly picked temp2.
            case 102:
                //超级神
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 超级神图[怪物图t];
                int temp2 = 关卡等级;
                if (关卡等级 > 7)
                {
                    temp2 = UnityEngine.Random.Range(1, 4);
                }
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 信息设置.获取超级神(temp2);

                obj.transform.Find(id.ToString()).GetComponent<block>().怪物种类 = temp2;
                obj.transform.Find(id.ToString()).GetComponent<block>().怪物类别 = 102;
                obj.transform.Find(id.ToString()).transform.Find("底").gameObject.SetActive(true);

                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = 攻击;
                obj.transform.Find(id.ToString()).GetComponent<block>().血量 = 血量;
                obj.transform.Find(id.ToString()).GetComponent<block>().阶级 = 3;
                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;
                break;
            case 2:
                //宝藏-武器
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[1];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 名字;
                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;
                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = (int)obj.transform.Find(id.ToString()).GetComponent<block>().奖励.x;
                obj.transform.Find(id.ToString()).transform.Find("单独").gameObject.SetActive(true);
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().text = obj.transform.Find(id.ToString()).GetComponent<block>().攻击.ToString();
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(1f, 0.9372549f, 0f, 0.7058824f);
                break;
            case 3:
                //宝藏药水
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[2];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 名字;
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;
                obj.transform.Find(id.ToString()).GetComponent<block>().血量 = (int)obj.transform.Find(id.ToString()).GetComponent<block>().奖励.x;
                obj.transform.Find(id.ToString()).transform.Find("单独").gameObject.SetActive(true);
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().text = obj.transform.Find(id.ToString()).GetComponent<block>().血量.ToString();
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(0.16862746f, 1f, 0.03137255f, 0.7058824f);
                break;
            case 4:
                //探索

                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[3];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                obj.transform.Find(id.ToString()).transform.Find("单独").gameObject.SetActive(true);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 名字;
                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = 攻击;
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().text = obj.transform.Find(id.ToString()).GetComponent<block>().攻击.ToString();
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(0.9411765f, 0.03137255f, 1f, 0.7058824f);
                break;
            // Relics restore name and rewards but roll a new relic level through 获取宝藏等级, so their
            // odds can differ after a reload.
            case 5:
                //遗迹

                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[4];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = 名字;
                obj.transform.Find(id.ToString()).transform.Find("单独").gameObject.SetActive(true);
                int newValue = 获取宝藏等级();
                obj.transform.Find(id.ToString()).GetComponent<block>().攻击 = newValue;
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().text = newValue.ToString();
                obj.transform.Find(id.ToString()).transform.Find("单独").GetComponent<Text>().color = new Color(0.9411765f, 0.03137255f, 1f, 0.7058824f);
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                obj.transform.Find(id.ToString()).GetComponent<block>().奖励 = 奖励;

                break;
            case 6:
                //荒原
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("标").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("背景").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("名称").gameObject);             
                break;
            case 7:
                //商城
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[6];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = "寺庙";
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];
                break;
            case 8:
                //道馆
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[7];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = "道馆";
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                break;
            case 9:
                //城镇
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[8];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = "城镇";
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                break;
            case 10:
                //魅魔
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[9];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = "双修";
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                break;
            case 11:
                //少女
                obj.transform.Find(id.ToString()).transform.Find("背景").Find("遮罩").Find("图").GetComponent<Image>().sprite = 方块图[10];
                Destroy(obj.transform.Find(id.ToString()).transform.Find("攻击").gameObject);
                Destroy(obj.transform.Find(id.ToString()).transform.Find("血量").gameObject);
                obj.transform.Find(id.ToString()).GetComponent<block>().名字 = "双修";
                obj.transform.Find(id.ToString()).transform.Find("www").GetComponent<Image>().sprite = 背景图[1];

                break;
        }
        // Redraws the block once its fields are restored.
        obj.transform.Find(id.ToString()).GetComponent<block>().刷新();
    }

    public void 加载场景(int 等级t, int 关卡)
    {
        // The previous pair is only kept when a map was loaded before; the zero vector, as after
        // 死亡惩罚, means none was.
        if (当前模块详情.x != 0)
        {
            上一模块 = new Vector2(当前模块详情.x, 当前模块详情.y);
        }
        当前模块详情 = new Vector2(等级t, 关卡);
        // The dictionary is reused and cleared instead of replaced.
        if (当前模块 != null)
        {
            当前模块.Clear();
        }
        else
        {
            当前模块 = new Dictionary<int, mStr.模块信息>();
        }

        // Path "map/<folder>/<number>" under Resources; 加载场景(1, 37) reads "map/1/37".
        JsonData data = JsonMapper.ToObject(Resources.Load<TextAsset>("map/" + 获取当前模块等级(等级t) + "/" + 关卡.ToString()).text);

        // "1001" is the number of values per map row and "1002" the number of rows. The values
        // themselves sit under keys "0", "1", … in order.
        int len = (int)data["1001"];
        int count = (int)data["1002"];

        int id = 0;

        // With 6 values per row and 10 rows, keys "0" to "59" are read. Row j takes keys 6j to 6j
        // + 5 and is stored under key j + 1. Values past the sixth in a row are read but not kept.
        for (int j = 0; j < count; j++)
        {
            mStr.模块信息 sj = new mStr.模块信息();
            for (int i = 0; i < len; i++)
            {
                int index = 0;
                // A missing key leaves that column at 0 and does not advance id, so the next
                // column tries the same key again.
                if (((IDictionary)data).Contains(id.ToString()))
                {
                    index = (int)data[id.ToString()];
                    switch (i)
                    {
                        case 0:
                            sj.类型1 = index;
                            break;
                        case 1:
                            sj.类型2 = index;
                            break;
                        case 2:
                            sj.类型3 = index;
                            break;
                        case 3:
                            sj.类型4 = index;
                            break;
                        case 4:
                            sj.类型5 = index;
                            break;
                        case 5:
                            sj.类型6 = index;
                            break;
                    }
                    id += 1;
                }
            }
            当前模块.Add(j + 1, sj);
        }
    }

    /// <summary>
    /// Folders 1 to 8 map to their digit; any other value gives an empty folder name.
    /// </summary>
    string 获取当前模块等级(int 等级t)
    {
        if (等级t == 1)
        {
            return "1";
        }
        else if (等级t == 2)
        {
            return "2";
        }
        else if (等级t == 3)
        {
            return "3";
        }
        else if (等级t == 4)
        {
            return "4";
        }
        else if (等级t == 5)
        {
            return "5";
        }
        else if (等级t == 6)
        {
            return "6";
        }
        else if (等级t == 7)
        {
            return "7";
        }
        else if (等级t == 8)
        {
            return "8";
        }

        return "";
    }

    public int 高地阶级判断(int 值, int 低, int 高)
    {
        // Both values are scaled by 100 and divided. Up to 0.35 gives rank 0, up to 0.75 rank 1,
        // and above that rank 2. Callers pass the top as the largest sum + 2, which also keeps 跨度
        // non-zero. With lows 1 + 2 and highs 3 + 4, a roll of 5 gives 2/6 = 0.33, rank 0, and the
        // best roll, 7, gives 4/6, rank 1. Rank 2 needs a combined range width of at least 7.
        int 跨度 = ((高 - 低) * 100);
        值 = (值 - 低) * 100;
        float t = (float)值 / 跨度;
        if (t <= 0.35f)
        {
            return 0;
        }
        if (t <= 0.75f)
        {
            return 1;
        }

        return 2;
    }

    public int 获取宝藏等级()
    {
        // Relic level odds: 1 40%, 2 30%, 3 15%, 4 5%, 5 4%, 6 3%, 7 3%. The final return is not
        // reached, because the draw is always below 10000.
        int chz = UnityEngine.Random.Range(0, 10000);
        if (chz < 4000)
        {
            return 1;
        }
        else if (chz < 7000)
        {
            return 2;
        }
        else if (chz < 8500)
        {
            return 3;
        }
        else if (chz < 9000)
        {
            return 4;
        }
        else if (chz < 9400)
        {
            return 5;
        }
        else if (chz < 9700)
        {
            return 6;
        }
        else if (chz < 10000)
        {
            return 7;
        }
        return 1;
    }
    /// <summary>
    /// 删除多余
    /// </summary>
    public void 删除多余()
    {
        // While more than 20 rows exist, one row per frame is destroyed, the one at index
        // childCount − 2.
        if (方块.transform.childCount > 20)
        {
            Destroy(方块.transform.GetChild(方块.transform.childCount - 2).gameObject);
        }
        // Log lines are added as the last child, so index 0 is the oldest and is dropped first.
        if(信息栏.transform.childCount > 35)
        {
            Destroy(信息栏.transform.GetChild(0).gameObject);
        }
    }
    //信息类型 子类型

    public void 写入信息(int 类型, mStr.信息体 头, mStr.信息体 主, mStr.信息体 行为, mStr.信息体 次, mStr.信息体 结果, mStr.信息体 描述)
    {
        // Each call adds one log line at the end of 信息栏.
        GameObject obj = Instantiate(信息块);
        obj.transform.parent = 信息栏.transform;
        obj.transform.localPosition = new Vector3();
        obj.transform.localScale = new Vector3(1, 1, 1);
        //有效值
        if (obj != null)
        {
            //战斗信息

            if (类型 == 1)
            {
                // Kind 1 is an action line that fills the five 行动 texts.
                GameObject temp = obj.transform.Find("行动").gameObject;
                temp.transform.Find("头").GetComponent<Text>().text = 头.信息;
                temp.transform.Find("头").GetComponent<Text>().color = 头.颜色;

                temp.transform.Find("主").GetComponent<Text>().text = 主.信息;
                temp.transform.Find("主").GetComponent<Text>().color = 主.颜色;
                temp.transform.Find("行为").GetComponent<Text>().text = 行为.信息;
                temp.transform.Find("次").GetComponent<Text>().text = 次.信息;
                temp.transform.Find("次").GetComponent<Text>().color = 次.颜色;
                temp.transform.Find("结果").GetComponent<Text>().text = 结果.信息;
                temp.transform.Find("结果").GetComponent<Text>().color = 结果.颜色;
            }
            // Kinds 2 and 3 hide the action layout and show a single description in the 系统 or 续
            // child.
            if (类型 == 2)
            {
                GameObject temp = obj.transform.Find("系统").gameObject;
                temp.SetActive(true);
                obj.transform.Find("行动").gameObject.SetActive(false);
                temp.transform.Find("描述").GetComponent<Text>().text = 描述.信息;
                temp.transform.Find("描述").GetComponent<Text>().color = 描述.颜色;
            }
            if (类型 == 3)
            {
                GameObject temp = obj.transform.Find("续").gameObject;
                temp.SetActive(true);
                obj.transform.Find("行动").gameObject.SetActive(false);
                temp.transform.Find("描述").GetComponent<Text>().text = 描述.信息;
                temp.transform.Find("描述").GetComponent<Text>().color = 描述.颜色;
            }
        }
        else
        {
            //无效值
            Destroy(obj);
        }
    }

    /// <summary>
    /// Packs the text and colour pairs into 信息体 records for the main overload.
    /// </summary>
    public void 写入信息(int 类型, string 头描述, Color 头颜色, string 主称谓, Color 主颜色, string 行为描述, Color 行为颜色, string 次称谓, Color 次颜色, string 结果信息, Color 结果颜色, string 描述信息, Color 描述颜色)
    {
        mStr.信息体 头temp = new mStr.信息体();
        头temp.信息 = 头描述;
        头temp.颜色 = 头颜色;

        mStr.信息体 主temp = new mStr.信息体();
        主temp.信息 = 主称谓;
        主temp.颜色 = 主颜色;

        mStr.信息体 行为temp = new mStr.信息体();
        行为temp.信息 = 行为描述;
        行为temp.颜色 = 行为颜色;

        mStr.信息体 次temp = new mStr.信息体();
        次temp.信息 = 次称谓;
        次temp.颜色 = 次颜色;

        mStr.信息体 结果temp = new mStr.信息体();
        结果temp.信息 = 结果信息;
        结果temp.颜色 = 结果颜色;

        mStr.信息体 描述temp = new mStr.信息体();
        描述temp.信息 = 描述信息;
        描述temp.颜色 = 描述颜色;

        写入信息(类型, 头temp, 主temp, 行为temp, 次temp, 结果temp, 描述temp);
    }

    /// <summary>
    /// Description-only form for kinds 2 and 3; the other slots get empty records.
    /// </summary>
    public void 写入信息(int 类型, string 描述信息, Color 描述颜色)
    {
        mStr.信息体 空白 = new mStr.信息体();

        mStr.信息体 描述temp = new mStr.信息体();
        描述temp.信息 = 描述信息;
        描述temp.颜色 = 描述颜色;

        写入信息(类型, 空白, 空白, 空白, 空白, 空白, 描述temp);
    }



    /// <summary>
    /// 击杀奖励
    /// </summary>
    /// <param name="obj"></param>
    public void 击杀奖励(GameObject obj,int 伤害)
    {
        string 奖励级别 = "";
        int xiuwei = 0;
        int jinbi = 0;
        // Rank 0 pays half of each reward, at least 1 each. Rewards of (1, 1) halve to 0 and are
        // raised to 1.
        if (怪物阶级 == 0)
        {
            xiuwei = 怪物奖励y / 2;
            jinbi = 怪物奖励x / 2;
            修为 += (xiuwei <= 0 ? 1 : xiuwei);
            金币 += (jinbi <= 0 ? 1 : jinbi);
            奖励级别 = "低级";
        }
        // Ranks 1, 2 and 3 pay ×1, ×2 and ×5 with no floor. Reward (40, 20) at rank 2 gives 80
        // gold and 40 修为.
        if (怪物阶级 == 1)
        {
            xiuwei = 怪物奖励y;
            jinbi = 怪物奖励x;
            修为 += xiuwei;
            金币 += jinbi;
            奖励级别 = "中级";
        }
        if (怪物阶级 == 2)
        {
            xiuwei = 怪物奖励y * 2;
            jinbi = 怪物奖励x * 2;
            修为 += xiuwei;
            金币 += jinbi;
            奖励级别 = "精英";
        }
        if (怪物阶级 == 3)
        {
            xiuwei = 怪物奖励y * 5;
            jinbi = 怪物奖励x * 5;
            修为 += xiuwei;
            金币 += jinbi;
            奖励级别 = "boss";
        }

        // Checks for a level-up right after 修为 grows; 等级提升 also redraws.
        等级提升();

        // The damage line is written before the kill line.
        写入信息(3, "并且损失了 " + 伤害.ToString() + " 精力", 信息设置.获取普通颜色());

        写入信息(1
            , "击杀:", new Color(1f, 0f, 0f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "击杀了", 信息设置.获取普通颜色()
            , 奖励级别 + 怪物名字, 信息设置.获取怪物颜色()
            , ", 获得了" + jinbi.ToString() + " 金币, " + xiuwei.ToString() + " 修为." , 信息设置.获取普通颜色()
            , ""
            , new Color());
    }

    /// <summary>
    /// 造成伤害
    /// </summary>
    /// <param name="obj"></param>
    public void 造成伤害(GameObject obj)
    {
        string 奖励级别 = "";
        // Unlike 击杀奖励, this reads rank, attack and name straight from the block that was passed
        // in.
        if (obj.GetComponent<block>().阶级 == 0)
        {
            奖励级别 = "低级";
        }
        if (obj.GetComponent<block>().阶级 == 1)
        {
            奖励级别 = "中级";
        }
        if (obj.GetComponent<block>().阶级 == 2)
        {
            奖励级别 = "精英";
        }
        if (obj.GetComponent<block>().阶级 == 3)
        {
            奖励级别 = "boss";
        }

        写入信息(3, "并且损失了 " + obj.GetComponent<block>().攻击.ToString() + " 精力", 信息设置.获取普通颜色());
        写入信息(1, "攻击:", new Color(1f, 0f, 0f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "攻击了", 信息设置.获取普通颜色()
            , 奖励级别 + obj.GetComponent<block>().名字 , 信息设置.获取怪物颜色()
            , "造成 " + 主角攻击.ToString() + " 伤害", 信息设置.获取普通颜色()
            ,"",new Color());
    }

    /// <summary>
    /// The weapon, purchase and potion log builders share one kind-1 layout and differ only in
    /// header, verb, item name and colour.
    /// </summary>
    public void 获得攻击奖励(int t攻击,string 名字)
    {
        写入信息(1
            , "秘宝:", new Color(1f, 1f, 0f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "获得了", 信息设置.获取普通颜色()
            , 名字, new Color(1f,1f,0f,1f)
            , "增加 " + t攻击.ToString() + " 点灵力", 信息设置.获取普通颜色()
            ,"",new Color());
    }

    public void 购买攻击显示(int t攻击, string 名称)
    {
        写入信息(1
            , "购买:", new Color(1f, 1f, 0f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "购买了", 信息设置.获取普通颜色()
            , 名称, new Color(1f, 1f, 0f, 1f)
            , "增加 " + t攻击.ToString() + " 点灵力", 信息设置.获取普通颜色()
            , "", new Color());
    }

    public void 购买血量显示(int t血量, string 名称)
    {
        写入信息(1
            , "丹药:", new Color(0f, 1f, 0f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "购买了", 信息设置.获取普通颜色()
            , 名称, new Color(0f, 1f, 0f, 1f)
            , "增加 " + t血量.ToString() + " 点精力", 信息设置.获取普通颜色()
            , "", new Color());
    }

    public void 获得血量奖励(int t血量, string 名字)
    {
        写入信息(1
            , "丹药:", new Color(0f, 1f, 0f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "获得了", 信息设置.获取普通颜色()
            , 名字, new Color(0f, 1f, 0f, 1f)
            , "增加 " + t血量.ToString() + " 点精力", 信息设置.获取普通颜色()
            , "", new Color());
    }


    /// <summary>
    /// The loss shown is the tile's 攻击, the same amount 到达事件处理 passes to 主角扣血.
    /// </summary>
    public void 陷阱信息(GameObject obj)
    {
        写入信息(1
            , "陷阱:", new Color(1f, 0.3647059f, 0.95686275f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "闯入了 ", 信息设置.获取普通颜色()
            , 信息设置.获取陷阱信息(关卡等级), new Color(1f, 0.3647059f, 0.95686275f, 1f)
            , " 陷阱, 损失了 " + obj.GetComponent<block>().攻击.ToString() + " 点精力", 信息设置.获取普通颜色()
            , "", new Color());
    }

    /// <summary>
    /// The lucky-relic lines show the bare amount, and the found item's name is drawn from 信息设置 at
    /// log time.
    /// </summary>
    public void 宝藏好运攻击信息(GameObject obj,int 值,string 名字)
    {
        写入信息(3, "获得了 " + 值.ToString() + " 点灵力", new Color(1f, 1f, 0f, 1f));
        写入信息(1
            , "遗迹:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "探索了 ", 信息设置.获取普通颜色()
            , obj.GetComponent<block>().攻击.ToString() + "级"+名字, new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , " 遗迹, 找到了秘宝 " + 信息设置.获取宝藏秘宝信息(关卡等级), 信息设置.获取普通颜色()
            , "", new Color());
    }

    public void 宝藏好运血量信息(GameObject obj, int 值, string 名字)
    {
        写入信息(3, "获得了 " + 值.ToString() + " 点精力", new Color(0f, 1f, 0f, 1f));
        写入信息(1
            , "遗迹:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "探索了 ", 信息设置.获取普通颜色()
            , obj.GetComponent<block>().攻击.ToString() + "级" + 名字, new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , " 遗迹, 找到了丹药 " + 信息设置.获取宝藏丹药信息(关卡等级), 信息设置.获取普通颜色()
            , "", new Color());
    }

    /// <summary>
    /// The unlucky-relic lines take a relic name and a negative-outcome text from 信息设置 rather than
    /// the block's own name.
    /// </summary>
    public void 宝藏霉运攻击信息(GameObject obj, int 值)
    {
        写入信息(3, "损失了 " + 值.ToString() + " 点灵力", new Color(1f, 0f, 0f, 1f));
        写入信息(1
            , "遗迹:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "探索了 ", 信息设置.获取普通颜色()
            , obj.GetComponent<block>().攻击.ToString() + "级"+信息设置.获取遗迹名(), new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , " 遗迹, "+ 信息设置.获取宝藏负面信息() , 信息设置.获取普通颜色()
            , "", new Color());
    }

    public void 宝藏霉运血量信息(GameObject obj, int 值)
    {
        写入信息(3, "损失了 " + 值.ToString() + " 点精力", new Color(1f, 0f, 0f, 1f));
        写入信息(1
            , "遗迹:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "探索了 ", 信息设置.获取普通颜色()
            , obj.GetComponent<block>().攻击.ToString() + "级" + 信息设置.获取遗迹名(), new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , " 遗迹, " + 信息设置.获取宝藏负面信息(), 信息设置.获取普通颜色()
            , "", new Color());
        
    }

    /// <summary>
    /// Companion lines log the gain and use fixed partner names.
    /// </summary>
    public void 魅魔双修信息(GameObject obj, int 值)
    {
        写入信息(3, "获得了 " + 值.ToString() + " 点灵力", new Color(1f, 1f, 0f, 1f));
        写入信息(1
            , "双修:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "夜晚与 ", 信息设置.获取普通颜色()
            , "魅影双修", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , ", 度过了充实的一晚!", 信息设置.获取普通颜色()
            , "", new Color());
    }

    public void 少女双修信息(GameObject obj, int 值)
    {
        写入信息(3, "获得了 " + 值.ToString() + " 点精力", new Color(1f, 0f, 1f, 1f));
        写入信息(1
            , "双修:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "夜晚与 ", 信息设置.获取普通颜色()
            , "少女双修", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , ", 度过了充实的一晚!", 信息设置.获取普通颜色()
            , "", new Color());
    }

    /// <summary>
    /// Each payout raises the day counter before it is shown.
    /// </summary>
    public void 挂机信息(GameObject obj,int 灵力值,int 精力值,int 金币值)
    {
        挂机值 += 1;
        写入信息(3, "获得 " + 灵力值.ToString() + " 灵力, " + 精力值.ToString() + " 精力, " + 金币值.ToString() + " 金币", new Color(1f, 0.6666667f, 0.30588236f, 1f));
        写入信息(1
            , "探索:", new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , 信息设置.获取等级称谓(等级), 信息设置.获取主角等级颜色(等级)
            , "探索了", 信息设置.获取普通颜色()
            , 信息设置.获取挂机信息(), new Color(1f, 0.6666667f, 0.30588236f, 1f)
            , "颇有收获!, 第 " + 挂机值.ToString() + " 日", 信息设置.获取普通颜色()
            , "", new Color());
    }

    public void 等级提升()
    {
        // A level-up needs 修为 strictly above the current threshold and 等级 ≤ 14. Only one level is
        // gained per call and 修为 resets to 0, dropping any excess. Level 3 with 修为 130 (threshold
        // 120) becomes level 4 with 修为 0.
        if ((等级 == 1 && 修为 > 10) || (修为 > 修为等级() && 等级 <= 14))
        {
            等级 += 1;
            修为 = 0;
        }
        同步();
    }

    int 修为等级()
    {
        // Threshold for leaving each level, from 10 at level 1 to 80000 at level 15.
        switch (等级)
        {
            case 1:
                return 10;
            case 2:
                return 50;
            case 3:
                return 120;
            case 4:
                return 350;
            case 5:
                return 750;
            case 6:
                return 1500;
            case 7:
                return 3600;
            case 8:
                return 5000;
            case 9:
                return 8000;
            case 10:
                return 13500;
            case 11:
                return 20000;
            case 12:
                return 28000;
            case 13:
                return 40000;
            case 14:
                return 55000;
            case 15:
                return 80000;
        }
        // Levels outside 1 to 15 give 0.
        return 0;
    }

    /// <summary>
    /// 商城打开
    /// </summary>
    /// <param name="类型"></param>
    public void 商城打开(int 类型)
    {
        // The panel animates in first; only the name and description for the given type are shown.
        商城.GetComponent<Animator>().Play("商城出", 0, 0);

        if (类型 == 1)
        {
            商城.transform.Find("名称").GetComponent<Text>().text = 信息设置.获取寺庙名();
            商城.transform.Find("描述寺庙").gameObject.SetActive(true);
            商城.transform.Find("描述城镇").gameObject.SetActive(false);
            商城.transform.Find("描述道馆").gameObject.SetActive(false);
        }
        if (类型 == 2)
        {
            商城.transform.Find("名称").GetComponent<Text>().text = 信息设置.获取庙宇名();
            商城.transform.Find("描述寺庙").gameObject.SetActive(false);
            商城.transform.Find("描述城镇").gameObject.SetActive(false);
            商城.transform.Find("描述道馆").gameObject.SetActive(true);
        }
        if (类型 == 3)
        {
            商城.transform.Find("名称").GetComponent<Text>().text = 信息设置.获取城镇名();
            商城.transform.Find("描述寺庙").gameObject.SetActive(false);
            商城.transform.Find("描述城镇").gameObject.SetActive(true);
            商城.transform.Find("描述道馆").gameObject.SetActive(false);
        }

        // Entries are rolled fresh on every open.
        商品填充(类型);


    }


    /// <summary>
    /// 商城退
    /// </summary>
    public void 商城退()
    {
        商城.GetComponent<Animator>().Play("商城退", 0, 0);
        // Destroy takes effect at the end of the frame, so counting up by index still visits every
        // entry.
        for (int i = 0; i < 商城.transform.Find("条目").childCount; i++)
        {
            Destroy(商城.transform.Find("条目").GetChild(i).gameObject);
        }
    }

    public void 商品填充(int 商城类型)
    {
        // The catalogue is cleared but not filled below; entries live as 条目 children.
        商品管理.Clear();
        // 1 to 5 entries, since the integer top is excluded.
        int 随机数 = UnityEngine.Random.Range(1, 6);
        int 叠加 = 0;
        for (int i = 0; i < 随机数; i++)
        {
            GameObject obj = Instantiate(条目);
            obj.transform.parent = 商城.transform.Find("条目");
            obj.name = i.ToString();
            obj.transform.localScale = new Vector3(1, 1, 1);
            // Entries stack downward 120 units apart: 0, −120, −240, and so on.
            obj.transform.localPosition = new Vector3(0, 叠加);
            叠加 += -120;

            // Each entry gets this gm so it can call back into the purchase methods.
            obj.GetComponent<shopEntry>()._gm = this;

            // Grade: 91 to 99 gives 2 (9%), 61 to 90 gives 1 (30%), 0 to 60 gives 0 (61%).
            int 随机数2 = UnityEngine.Random.Range(0, 100);
            if (随机数2 > 90)
            {
                obj.GetComponent<shopEntry>().等级 = 2;
            }
            else if (随机数2 > 60)
            {
                obj.GetComponent<shopEntry>().等级 = 1;
            }
            else if (随机数2 <= 60)
            {
                obj.GetComponent<shopEntry>().等级 = 0;
            }

            if (商城类型 == 1)
            {
                //寺庙

                obj.GetComponent<shopEntry>().名称 = 信息设置.获取宝藏秘宝信息(关卡等级);

                obj.GetComponent<shopEntry>().类型 = 1;

                int value;
                int value2;
                // Temple item value and price scale with grade + 1, 关卡等级 and 小关等级. Grade 1 at
                // stages 2 and 3 gives value 12 to 59 and price 24 to 119, with the integer top
                // excluded.
                value = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级) * (小关等级) * 1;
                value2 = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 5) * (小关等级) * 1;
                obj.GetComponent<shopEntry>().值 = UnityEngine.Random.Range(value, value2);

                value = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 2) * (小关等级) * 1;
                value2 = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 10) * (小关等级) * 1;
                obj.GetComponent<shopEntry>().金额 = UnityEngine.Random.Range(value, value2);
                
            }
            else if (商城类型 == 2)
            {
                //道馆
                obj.GetComponent<shopEntry>().名称 = 信息设置.获取宝藏丹药信息(关卡等级);

                obj.GetComponent<shopEntry>().类型 = 2;
                int value;
                int value2;
                value = (obj.GetComponent<shopEntry>().等级 + 1)* (关卡等级) * (小关等级) * 1;
                value2 = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 5) * (小关等级) * 1;
                obj.GetComponent<shopEntry>().值 = UnityEngine.Random.Range(value, value2);

                value = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 2) * (小关等级) * 1;
                value2 = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 10) * (小关等级) * 1;
                obj.GetComponent<shopEntry>().金额 = UnityEngine.Random.Range(value, value2);
            }
            else if (商城类型 == 3)
            {
                //城镇
                int value;
                int value2;
                // A town item is either a weapon or a potion, by coin flip, with narrower ranges:
                // value ×1 to ×3 and price ×1 to ×7.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    //武器
                    obj.GetComponent<shopEntry>().名称 = 信息设置.获取宝藏秘宝信息(关卡等级);
                    obj.GetComponent<shopEntry>().类型 = 1;
                }
                else
                {
                    //丹药
                    obj.GetComponent<shopEntry>().名称 = 信息设置.获取宝藏丹药信息(关卡等级);
                    obj.GetComponent<shopEntry>().类型 = 2;
                }

                value = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级) * (小关等级) * 1;
                value2 = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 3) * (小关等级) * 1;
                obj.GetComponent<shopEntry>().值 = UnityEngine.Random.Range(value, value2);

                value = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级) * (小关等级) * 1;
                value2 = (obj.GetComponent<shopEntry>().等级 + 1) * (关卡等级 * 7) * (小关等级) * 1;
                obj.GetComponent<shopEntry>().金额 = UnityEngine.Random.Range(value, value2);
            }


            // Lets the entry redraw from the fields set above.
            obj.GetComponent<shopEntry>().同步();
        }
    }

    public void 购买道具(int 类型, string 名称, int 等级,int 金额, int 数值, GameObject s)
    {
        // An item priced exactly at the current gold can be bought.
        if (金额 > 金币)
        {
            return;
        }

        金币 -= 金额;

        string 等级t = "下级";
        // The parameter 等级 hides the field, so this reads the item grade, not the hero level.
        switch (等级)
        {
            case 0:
                等级t = "下级";
                break;
            case 1:
                等级t = "中级";
                break;
            case 2:
                等级t = "上级";
                break;
        }
        if (类型 == 1)
        {
            主角攻击 += 数值;
            if (主角攻击 > 最高攻击)
            {
                最高攻击 = 主角攻击;
            }
            购买攻击显示(数值, 等级t + 名称);
            SoundManager.Instance.PlayEffect(SoundName.武器获得, 1f);
        }
        if (类型 == 2)
        {
            主角血量 += 数值;
            if (主角血量 > 最高血量)
            {
                最高血量 = 主角血量;
            }
            购买血量显示(数值, 等级t + 名称);
            SoundManager.Instance.PlayEffect(SoundName.血量获得, 1f);
        }

        // The bought entry is removed, then labels and the save are refreshed.
        Destroy(s);
        同步();
        json信息.writeXinxi();
    }

    public void 死亡(int 最终血量)
    {
        状态 = 2;
        // 0.2 / (HP / 150) × 10000. A final HP of 300 gives 1000, a 10% carry-over. 150 gives
        // 2000, and 30 gives 10000, a 100% carry-over.
        死亡等级 = (int)((0.2f / ((float)最终血量 / 150)) * 10000);
        json信息.writeXinxi();
    }

    public void 切换战斗()
    {
        // The board is hidden, and the battle prefab is created under 次要/UI with the reached block
        // as its target.
        主体.SetActive(false);
        次要.SetActive(true);
        战斗实例 = Instantiate(战斗模块);
        战斗实例.transform.parent = 次要.transform.Find("UI").transform;
        战斗实例.transform.localScale = new Vector3(1, 1, 1);
        战斗实例.GetComponent<fightSystem>().怪物实体 = 当前块;

        // Stops idle payouts and world scans until 切换回场.
        是否战斗 = true;

        // Effects are quieter during the fight; 切换回场 restores 0.55.
        SoundManager.Instance.m_ASEffect.volume = 0.35f;
        SoundManager.Instance.PauseBGM();
        SoundManager.Instance.PlayOneBGM(SoundName.战斗2, 1f);
    }
    /// <summary>
    /// 胜利切换
    /// </summary>
    /// <param name="是否胜利"></param>
    public void 切换回场( bool 是否胜利,int 受到伤害)
    {
        // The view and audio are restored first. 是否战斗 is cleared before 战斗结束, so a fatal hit that
        // calls 游戏结束 sets it to true again.
        主体.SetActive(true);
        次要.SetActive(false);
        Destroy(战斗实例);

        SoundManager.Instance.StopOneBGM();
        SoundManager.Instance.ContinueBGM();
        SoundManager.Instance.m_ASEffect.volume = 0.55f;

        是否战斗 = false;
        战斗结束(是否胜利,受到伤害);

        // Replays the board's intro clip after the fight.
        开场.GetComponent<Animator>().Play("魂归开场", 0, 0);
    }

    /// <summary>
    /// Shows one companion in the battle instance and hides the other; 切换魅魔 does the reverse.
    /// </summary>
    public void 切换少女()
    {
        战斗实例.transform.Find("角色").Find("少女").gameObject.SetActive(true);
        战斗实例.transform.Find("角色").Find("魅魔").gameObject.SetActive(false);
    }
    public void 切换魅魔()
    {
        战斗实例.transform.Find("角色").Find("魅魔").gameObject.SetActive(true);
        战斗实例.transform.Find("角色").Find("少女").gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化消耗
    /// </summary>
    public void 初始化消耗()
    {
        // Fresh counters put every upgrade back to its first price tier.
        少女消耗 = new mStr.消耗信息();
        主角消耗 = new mStr.消耗信息();
        魅魔消耗 = new mStr.消耗信息();

        // Per-purchase steps per character. 行动 rises by 1 for all three, and each has its own
        // small step for the percentage attributes.
        主角升值 = new mStr.属性增值();
        主角升值.洞悉升值 = 0.05f;
        主角升值.身法升值 = 0.08f;
        主角升值.感知升值 = 0.1f;
        主角升值.行动升值 = 1;

        少女升值 = new mStr.属性增值();
        少女升值.洞悉升值 = 0.4f;
        少女升值.身法升值 = 0.15f;
        少女升值.感知升值 = 0.3f;
        少女升值.行动升值 = 1;

        魅魔升值 = new mStr.属性增值();
        魅魔升值.洞悉升值 = 0.1f;
        魅魔升值.身法升值 = 0.5f;
        魅魔升值.感知升值 = 0.12f;
        魅魔升值.行动升值 = 1;
    }

    /// <summary>
    /// Opens on the character tab and records it as the open tab, so the next tab switch closes it.
    /// </summary>
    public void 打开休息()
    {
        休息.GetComponent<Animator>().Play("休息出现", 0, 0);
        设置上一次打开g = 休息人物;
        设置上一次打开类型 = 1;
        休息下ui.transform.Find("人物").gameObject.GetComponent<Animator>().Play("选中", 0, 0);
        同步显示属性();
        SoundManager.Instance.PlayEffect(SoundName.点击, 1f);
    }

    /// <summary>
    /// Closes the current tab and deselects its button. 设置上一次打开类型 is left as it is, and the next
    /// 打开休息 sets it to 1 again.
    /// </summary>
    public void 关闭休息()
    {
        设置上一次打开g.GetComponent<Animator>().Play(获取上一次打开的关闭名(), 0, 0);
        休息.GetComponent<Animator>().Play("休息关闭", 0, 0);
        设置取消();
    }

    public void 打开属性()
    {
        // Reopening the current tab does nothing.
        if (设置上一次打开类型 == 2)
        {
            return;
        }
        休息属性.GetComponent<Animator>().Play("属性出", 0, 0);
        // The old panel is closed and its button deselected while 设置上一次打开类型 still holds the old
        // tab. The type is updated only afterwards.
        设置上一次打开g.GetComponent<Animator>().Play(获取上一次打开的关闭名(), 0, 0);
        设置取消();
        休息下ui.transform.Find("属性").gameObject.GetComponent<Animator>().Play("选中", 0, 0);
        设置上一次打开类型 = 2;
        设置上一次打开g = 休息属性;
        SoundManager.Instance.PlayEffect(SoundName.点击, 1f);
    }

    /// <summary>
    /// Same tab switch as 打开属性, for the upgrade tab, with its prices refreshed through 增值同步.
    /// </summary>
    public void 打开增值()
    {
        if (设置上一次打开类型 == 4)
        {
            return;
        }
        休息增值.GetComponent<Animator>().Play("增值出", 0, 0);
        设置上一次打开g.GetComponent<Animator>().Play(获取上一次打开的关闭名(), 0, 0);
        设置取消();
        休息下ui.transform.Find("增值").gameObject.GetComponent<Animator>().Play("选中", 0, 0);
        设置上一次打开类型 = 4;
        设置上一次打开g = 休息增值;

        增值同步();
        SoundManager.Instance.PlayEffect(SoundName.点击, 1f);
    }

    /// <summary>
    /// Tab switch back to the character panel, skipped when it is already open.
    /// </summary>
    public void 打开人物()
    {
        if (设置上一次打开类型 == 1)
        {
            return;
        }

        休息人物.GetComponent<Animator>().Play("人物出", 0, 0);
        设置上一次打开g.GetComponent<Animator>().Play(获取上一次打开的关闭名(), 0, 0);
        休息下ui.transform.Find("人物").gameObject.GetComponent<Animator>().Play("选中", 0, 0);
        设置取消();
        设置上一次打开类型 = 1;
        设置上一次打开g = 休息人物;
        SoundManager.Instance.PlayEffect(SoundName.点击, 1f);
    }

    /// <summary>
    /// Close clip for each tab code; unknown codes give an empty name.
    /// </summary>
    public string 获取上一次打开的关闭名()
    {
        switch (设置上一次打开类型)
        {
            case 1:
                return "人物退";
            case 2:
                return "属性退";
            case 3:
                return "秘宝退";
            case 4:
                return "增值退";
            case 5:
                return "设置退";
        }
        return "";
    }



    /// <summary>
    /// Plays the deselect clip on the button of the tab recorded as open.
    /// </summary>
    public void 设置取消()
    {
        switch (设置上一次打开类型)
        {
            case 1:
                休息下ui.transform.Find("人物").gameObject.GetComponent<Animator>().Play("取消", 0, 0);
                break;
            case 2:
                休息下ui.transform.Find("属性").gameObject.GetComponent<Animator>().Play("取消", 0, 0);
                break;
            case 3:
                休息下ui.transform.Find("秘宝").gameObject.GetComponent<Animator>().Play("取消", 0, 0);
                break;
            case 4:
                休息下ui.transform.Find("增值").gameObject.GetComponent<Animator>().Play("取消", 0, 0);
                break;
            case 5:
                休息下ui.transform.Find("设置").gameObject.GetComponent<Animator>().Play("取消", 0, 0);
                break;
        }
    }



    public void 同步显示属性()
    {
        少女属性栏[0].GetComponent<Text>().text = 少女属性.灵力.ToString();
        // Companions show "∞" for 精力. Attribute floats are shown with two decimals as percentages.
        少女属性栏[1].GetComponent<Text>().text = "∞";
        少女属性栏[2].GetComponent<Text>().text = 少女属性.洞悉.ToString("0.00") + " %";
        少女属性栏[3].GetComponent<Text>().text = 少女属性.身法.ToString("0.00") + " %";
        少女属性栏[4].GetComponent<Text>().text = 少女属性.感知.ToString("0.00") + " %";
        少女属性栏[5].GetComponent<Text>().text = 少女属性.行动.ToString();
        // Cost labels show the price of the next purchase, derived from how many have been bought.
        少女属性栏[6].GetComponent<Text>().text = 信息设置.获取次数消耗(少女消耗.洞悉次数).ToString();
        少女属性栏[7].GetComponent<Text>().text = 信息设置.获取次数消耗(少女消耗.身法次数).ToString();
        少女属性栏[8].GetComponent<Text>().text = 信息设置.获取次数消耗(少女消耗.感知次数).ToString();
        少女属性栏[9].GetComponent<Text>().text = 信息设置.获取次数消耗(少女消耗.行动次数).ToString();

        主角属性栏[0].GetComponent<Text>().text = 主角属性.灵力.ToString();
        主角属性栏[1].GetComponent<Text>().text = 主角属性.精力.ToString();
        主角属性栏[2].GetComponent<Text>().text = 主角属性.洞悉.ToString("0.00") + " %";
        主角属性栏[3].GetComponent<Text>().text = 主角属性.身法.ToString("0.00") + " %";
        主角属性栏[4].GetComponent<Text>().text = 主角属性.感知.ToString("0.00") + " %";
        主角属性栏[5].GetComponent<Text>().text = 主角属性.行动.ToString();
        主角属性栏[6].GetComponent<Text>().text = 信息设置.获取次数消耗(主角消耗.洞悉次数).ToString();
        主角属性栏[7].GetComponent<Text>().text = 信息设置.获取次数消耗(主角消耗.身法次数).ToString();
        主角属性栏[8].GetComponent<Text>().text = 信息设置.获取次数消耗(主角消耗.感知次数).ToString();
        主角属性栏[9].GetComponent<Text>().text = 信息设置.获取次数消耗(主角消耗.行动次数).ToString();

        魅魔属性栏[0].GetComponent<Text>().text = 魅魔属性.灵力.ToString();
        魅魔属性栏[1].GetComponent<Text>().text = "∞";
        魅魔属性栏[2].GetComponent<Text>().text = 魅魔属性.洞悉.ToString("0.00") + " %";
        魅魔属性栏[3].GetComponent<Text>().text = 魅魔属性.身法.ToString("0.00") + " %";
        魅魔属性栏[4].GetComponent<Text>().text = 魅魔属性.感知.ToString("0.00") + " %";
        魅魔属性栏[5].GetComponent<Text>().text = 魅魔属性.行动.ToString();
        魅魔属性栏[6].GetComponent<Text>().text = 信息设置.获取次数消耗(魅魔消耗.洞悉次数).ToString();
        魅魔属性栏[7].GetComponent<Text>().text = 信息设置.获取次数消耗(魅魔消耗.身法次数).ToString();
        魅魔属性栏[8].GetComponent<Text>().text = 信息设置.获取次数消耗(魅魔消耗.感知次数).ToString();
        魅魔属性栏[9].GetComponent<Text>().text = 信息设置.获取次数消耗(魅魔消耗.行动次数).ToString();

        // The rest screen repeats the hero's spendable 灵力 and 精力.
        休息秘宝.text = 主角攻击.ToString();
        休息丹药.text = 主角血量.ToString();
    }

    //少女
    public void 少女增加洞悉(int 类型)
    {
        // Shared pattern of all twelve upgrade methods. 类型 0 pays the current price in 主角攻击 and 类型
        // 1 pays in 主角血量, and the stat must be strictly greater than the price. At 主角攻击 20 a price
        // of 20 is refused and 21 leaves 1. A purchase adds the step and raises the counter, which
        // sets the next price. Other 类型 values change nothing but still save and redraw.
        int 数值 = 信息设置.获取次数消耗(少女消耗.洞悉次数);
        if (类型 == 0)
        {
            // Spending 主角攻击 also lowers both companions' 灵力 at the next 同步, since those derive
            // from it.
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                少女属性.洞悉 += 少女升值.洞悉升值;
                少女消耗.洞悉次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.洞悉升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 少女属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                // HP exceeds the price, so at least 1 remains and 主角扣血 does not reach 游戏结束.
                主角扣血(数值, null);
                少女属性.洞悉 += 少女升值.洞悉升值;
                少女消耗.洞悉次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.洞悉升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 少女属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }

        // Saves and redraws after every attempt, including refused ones.
        json信息.writeXinxi();
        同步();
    }

    public void 少女增加身法(int 类型)
    {
        // Girl 身法 rises by 0.15 per purchase, from the 初始化属性 default of 3.00 to 3.15.
        int 数值 = 信息设置.获取次数消耗(少女消耗.身法次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                少女属性.身法 += 少女升值.身法升值;
                少女消耗.身法次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.身法升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 少女属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                少女属性.身法 += 少女升值.身法升值;
                少女消耗.身法次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.身法升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 少女属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 少女增加感知(int 类型)
    {
        // Girl 感知 rises by 0.3 per purchase, from the default 5.00 to 5.30.
        int 数值 = 信息设置.获取次数消耗(少女消耗.感知次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                少女属性.感知 += 少女升值.感知升值;
                少女消耗.感知次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.感知升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 少女属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                少女属性.感知 += 少女升值.感知升值;
                少女消耗.感知次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.感知升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 少女属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 少女增加行动(int 类型)
    {
        // Girl 行动 rises by 1 per purchase, from the default 4 to 5.
        int 数值 = 信息设置.获取次数消耗(少女消耗.行动次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                少女属性.行动 += 少女升值.行动升值;
                少女消耗.行动次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.行动升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 少女属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                少女属性.行动 += 少女升值.行动升值;
                少女消耗.行动次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 少女升值.行动升值.ToString("0.00");
                增值提示.transform.position = 少女属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 少女属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }
    //主角
    public void 主角增加洞悉(int 类型)
    {
        // Hero 洞悉 rises by 0.05 per purchase, from the default 3.00 to 3.05.
        int 数值 = 信息设置.获取次数消耗(主角消耗.洞悉次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                主角属性.洞悉 += 主角升值.洞悉升值;
                主角消耗.洞悉次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.洞悉升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 主角属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                主角属性.洞悉 += 主角升值.洞悉升值;
                主角消耗.洞悉次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.洞悉升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 主角属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 主角增加身法(int 类型)
    {
        // Hero 身法 rises by 0.08 per purchase, from the default 7.00 to 7.08.
        int 数值 = 信息设置.获取次数消耗(主角消耗.身法次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                主角属性.身法 += 主角升值.身法升值;
                主角消耗.身法次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.身法升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 主角属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                主角属性.身法 += 主角升值.身法升值;
                主角消耗.身法次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.身法升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 主角属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 主角增加感知(int 类型)
    {
        // Hero 感知 rises by 0.1 per purchase, from the default 3.00 to 3.10.
        int 数值 = 信息设置.获取次数消耗(主角消耗.感知次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                主角属性.感知 += 主角升值.感知升值;
                主角消耗.感知次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.感知升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 主角属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                主角属性.感知 += 主角升值.感知升值;
                主角消耗.感知次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.感知升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 主角属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 主角增加行动(int 类型)
    {
        // Hero 行动 rises by 1 per purchase, from the default 5 to 6.
        int 数值 = 信息设置.获取次数消耗(主角消耗.行动次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                主角属性.行动 += 主角升值.行动升值;
                主角消耗.行动次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.行动升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 主角属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                主角属性.行动 += 主角升值.行动升值;
                主角消耗.行动次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 主角升值.行动升值.ToString("0.00");
                增值提示.transform.position = 主角属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 主角属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }
    //魅魔
    public void 魅魔增加洞悉(int 类型)
    {
        // 魅魔 洞悉 rises by 0.1 per purchase, from the default 1.00 to 1.10.
        int 数值 = 信息设置.获取次数消耗(魅魔消耗.洞悉次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                魅魔属性.洞悉 += 魅魔升值.洞悉升值;
                魅魔消耗.洞悉次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.洞悉升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 魅魔属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                魅魔属性.洞悉 += 魅魔升值.洞悉升值;
                魅魔消耗.洞悉次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.洞悉升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 魅魔属性栏[2].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 魅魔增加身法(int 类型)
    {
        // 魅魔 身法 rises by 0.5 per purchase, from the default 10.00 to 10.50.
        int 数值 = 信息设置.获取次数消耗(魅魔消耗.身法次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                魅魔属性.身法 += 魅魔升值.身法升值;
                魅魔消耗.身法次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.身法升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 魅魔属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                魅魔属性.身法 += 魅魔升值.身法升值;
                魅魔消耗.身法次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.身法升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 魅魔属性栏[3].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 魅魔增加感知(int 类型)
    {
        // 魅魔 感知 rises by 0.12 per purchase, from the default 2.00 to 2.12.
        int 数值 = 信息设置.获取次数消耗(魅魔消耗.感知次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                魅魔属性.感知 += 魅魔升值.感知升值;
                魅魔消耗.感知次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.感知升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 魅魔属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                魅魔属性.感知 += 魅魔升值.感知升值;
                魅魔消耗.感知次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.感知升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 魅魔属性栏[4].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }

    public void 魅魔增加行动(int 类型)
    {
        // 魅魔 行动 rises by 1 per purchase, from the default 7 to 8, with its popup at 魅魔属性栏[5].
        int 数值 = 信息设置.获取次数消耗(魅魔消耗.行动次数);
        if (类型 == 0)
        {
            if (主角攻击 > 数值)
            {
                主角减攻(数值);
                魅魔属性.行动 += 魅魔升值.行动升值;
                魅魔消耗.行动次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.行动升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "灵气不足";
                增值提示.transform.position = 魅魔属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        else if (类型 == 1)
        {
            if (主角血量 > 数值)
            {
                主角扣血(数值, null);
                魅魔属性.行动 += 魅魔升值.行动升值;
                魅魔消耗.行动次数 += 1;

                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = 魅魔升值.行动升值.ToString("0.00");
                增值提示.transform.position = 魅魔属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
            }
            else
            {
                增值提示.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "药力不足";
                增值提示.transform.position = 魅魔属性栏[5].transform.position;
                增值提示.GetComponent<Animator>().Play("上升死亡", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            }
        }
        json信息.writeXinxi();
        同步();
    }




    /// <summary>
    /// Adds 100 to one stat chosen by code: 1 HP, 2 attack, 3 修为, 4 gold, 5 years. Other codes add
    /// nothing.
    /// </summary>
    public void GM加属性(int i)
    {
        switch (i)
        {
            case 1:
                主角血量 += 100;
                break;
            case 2:
                主角攻击 += 100;
                break;
            case 3:
                修为 += 100;
                break;
            case 4:
                金币 += 100;
                break;
            case 5:
                天道 += 100;
                break;
        }
        // Allows a level-up after a 修为 grant and redraws. Nothing is written to the save here.
        等级提升();
    }

    /// <summary>
    /// Starts the pop-up clip and swaps in the given image.
    /// </summary>
    public void 图像提示出现(Sprite 图)
    {
        图像提示.GetComponent<Animator>().Play("图像提示出", 0, 0);
        图像提示.transform.Find("1").GetComponent<Image>().sprite = 图;
    }



    /// <summary>
    /// Writes level labels and prices. The two idle upgrades show their gold cost, and the two 获取
    /// upgrades show the stat amount the next ad reward gives.
    /// </summary>
    public void 增值同步()
    {
        增值G.transform.Find("1").transform.Find("1").GetComponent<Text>().text = "Lv " + 挂机收益等级.ToString();
        增值G.transform.Find("1").transform.Find("金币").GetComponent<Text>().text = 获取增值金币购买(挂机收益等级).ToString();

        增值G.transform.Find("2").transform.Find("1").GetComponent<Text>().text = "Lv " + 挂机效率等级.ToString();
        增值G.transform.Find("2").transform.Find("金币").GetComponent<Text>().text = 获取增值金币购买(挂机效率等级).ToString();

        增值G.transform.Find("3").transform.Find("2").GetComponent<Text>().text = "Lv " + 秘宝获取等级.ToString();
        增值G.transform.Find("3").transform.Find("1").GetComponent<Text>().text = 获取增值金币获取(秘宝获取等级).ToString();

        增值G.transform.Find("4").transform.Find("2").GetComponent<Text>().text = "Lv " + 丹药获取等级.ToString();
        增值G.transform.Find("4").transform.Find("1").GetComponent<Text>().text = 获取增值金币获取(丹药获取等级).ToString();

        增值G.transform.Find("5").transform.Find("1").GetComponent<Text>().text = "Lv " + 支持开发等级.ToString();
        增值G.transform.Find("6").transform.Find("1").GetComponent<Text>().text = "Lv " + 最终版本等级.ToString();
    }

    public int 获取增值金币购买(int 等级s)
    {
        // The loop adds 25 × (level / 2) once per level, in integer division. Level 1 costs 25, 2
        // costs 75, 3 costs 100, 4 costs 225, and level 100 costs 25 + 100 × 25 × 50 = 125025.
        int 计算 = 25;
        for (int i = 1; i <= 等级s; i++)
        {
            计算 += 25 * (等级s / 2);
        }
        return 计算;
    }
    
    public int 获取增值金币获取(int 等级s)
    {
        // 100, plus (level − 1) × (100 + 100 × level / 10) with the part after the plus truncated.
        // Level 1 gives 100, level 5 gives 100 + 4 × 150 = 700, and level 10 gives 100 + 9 × 200 =
        // 1900.
        float 增值 = 等级s / 10f;
        int 计算 = 100;
        for (int i = 1; i < 等级s; i++)
        {
            计算 += 100 + (int)(100 * 增值);
        }
        计算 *= 1;
        return 计算;
    }



    public void 金币购买探索收益()
    {
        // Level 100 is the ceiling; the refusal sound plays instead of a purchase.
        if (挂机收益等级 >= 100)
        {
            SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            return;
        }
        // The price comes from the current level, and the purchase is committed only if gold
        // covers it. Both panels are redrawn and the save is written on success.
        int 花费 = 获取增值金币购买(挂机收益等级);
        if (花费 <= 金币)
        {
            金币 -= 花费;
            挂机收益等级 += 1;
            增值同步();
            同步();
            json信息.writeXinxi();
            SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
        }
        else
        {
            SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
        }
    }

    /// <summary>
    /// Same flow for idle efficiency. Each level narrows 挂机's interval range toward 5 to 20 seconds
    /// at level 100.
    /// </summary>
    public void 金币购买探索效率()
    {
        if (挂机效率等级 >= 100)
        {
            SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
            return;
        }
        int 花费 = 获取增值金币购买(挂机效率等级);
        if (花费 <= 金币)
        {
            金币 -= 花费;
            挂机效率等级 += 1;
            增值同步();
            同步();
            json信息.writeXinxi();
            SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
        }
        else
        {
            SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
        }
    }

    public void 广告购买(int 购买类型)
    {
        // The kind is stored on the vidoeScenes type itself, not on an instance, so it is there
        // for the reward step after the video.
        vidoeScenes.类型 = 购买类型;
        if (GameObject.Find("不可销毁").GetComponent<vidoeScenes>().isReady())
        {
            GameObject.Find("不可销毁").GetComponent<vidoeScenes>().showVideo();//看视频
        }
        else
        {
            // If no video is ready, both ad kinds are preloaded 5 seconds later; the video is not
            // shown for this call.
            时间处理器.开始携程(延时加载广告, 5f);
        }
    }
    /// <summary>
    /// Kind 1 loads an interstitial, 2 a video, and 3 both. Other values load nothing.
    /// </summary>
    public void PreloadAd(int 广告类型)
    {
        if (广告类型 == 1)
        {
            GameObject.Find("不可销毁").GetComponent<interstitialScenes>().loadInterstitialAd();
        }
        else if (广告类型 == 2)
        {
            GameObject.Find("不可销毁").GetComponent<vidoeScenes>().loadVideo();
        }
        else if (广告类型 == 3)
        {
            GameObject.Find("不可销毁").GetComponent<interstitialScenes>().loadInterstitialAd();
            GameObject.Find("不可销毁").GetComponent<vidoeScenes>().loadVideo();
        }
    }

    /// <summary>
    /// Delayed entry point used by 广告购买 to preload both ad kinds.
    /// </summary>
    public void 延时加载广告()
    {
        PreloadAd(3);
    }



    public void 广告奖励(int 种类)
    {
        if (种类 == 1)
        {
            // Completes the purchase of the shop entry whose name was stored in 商品备份.
            商城.transform.Find("条目").Find(商品备份.ToString()).GetComponent<shopEntry>().广告购买();
        }
        else if (种类 == 2)
        {
            // At the cap this returns before the redraw, save and preload at the end of the
            // method.
            if (挂机收益等级 >= 100)
            {
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
                return;
            }
            挂机收益等级 += 1;
            增值同步();
            SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
        }
        else if (种类 == 3)
        {
            if (挂机效率等级 >= 100)
            {
                SoundManager.Instance.PlayEffect(SoundName.增值, 1f);
                return;
            }
            挂机效率等级 += 1;
            增值同步();
            SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
        }
        else if (种类 == 4)
        {
            // The amount uses the level before it rises. At 秘宝获取等级 5 this adds 700 attack and
            // moves the level to 6.
            主角攻击 += 获取增值金币获取(秘宝获取等级);
            秘宝获取等级 += 1;
            增值同步();
            SoundManager.Instance.PlayEffect(SoundName.武器获得, 1f);
        }
        else if (种类 == 5)
        {
            主角血量 += 获取增值金币获取(丹药获取等级);
            丹药获取等级 += 1;
            增值同步();
            SoundManager.Instance.PlayEffect(SoundName.血量获得, 1f);
        }
        else if (种类 == 6)
        {
            // Kinds 6 and 7 only raise their counters and labels.
            支持开发等级 += 1;
            增值同步();
            SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
        }
        else if (种类 == 7)
        {
            最终版本等级 += 1;
            增值同步();
            SoundManager.Instance.PlayEffect(SoundName.购买, 1f);
        }
        // Every granted reward ends with a redraw, a save and a new video preload.
        同步();
        json信息.writeXinxi();

        PreloadAd(2);
    }

    /// <summary>
    /// Hands the revive to the soul object from 切换魂归, which must already exist, then preloads an
    /// interstitial.
    /// </summary>
    public void 死亡复活()
    {
        亡魂.GetComponent<hunpo>().广告回调();

        PreloadAd(1);
    }
}
