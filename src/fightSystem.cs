/*
 * Runs one battle scene against the monster described by 怪物实体's block component. Start builds
 * per-character attack stats from GM, then a state machine in 事件, stepped every FixedUpdate, takes
 * the three characters through rounds in turn. Each round draws three cards and fills a nine-row
 * board with bonus values. The spawned 战斗魂 walks 步数 cells via 移动 to collect attack, that attack is
 * dealt directly or handed to 技能, and the small soul then dodges by mouse drag. kapai, fightRole
 * and xiaohun instances get a back-reference through their 战斗 fields, and states 9, 11 and 13 have
 * no branch in 事件, so the round only moves on when something else sets 状态. All three characters
 * share 主角血量, and 返回 reports the outcome to gm.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using LitJson;

public class fightSystem : MonoBehaviour
{
    //===============Mono==================
    public GameObject 阴阳玉;
    public GameObject[] 阴阳;        //0是阳，1是阴

    /// <summary>
    /// Single hit-point pool for all three characters: 魂魄返回 subtracts from it whichever character
    /// is active, and 事件 ends the battle once it reaches 0 or below.
    /// </summary>
    public int 主角血量;
    /// <summary>
    /// Running total of damage taken, passed to gm by 返回.
    /// </summary>
    public int 受到伤害;
    public int 怪物血量;
    
    

    //
    public struct 攻击属性
    {
        public int 攻击;
        public int 随机攻击;  //身法/100*攻击
        /// <summary>
        /// Chance of a doubled cell out of 10000, compared in 初始化战斗 against Random.Range(0, 10000);
        /// a value of 500 gives 5%.
        /// </summary>
        public int 乘几率;
        /// <summary>
        /// Exclusive upper bound of the value rolled for a doubled cell; 初始化 raises anything at or
        /// below 1 to 2 so the roll can be 0 or 1 instead of always 0.
        /// </summary>
        public int 随机乘攻击;
        /// <summary>
        /// Exclusive upper bound for the step roll Random.Range(2, 随机步数) in the 状态 1 branch.
        /// </summary>
        public int 随机步数;
    }
    /// <summary>
    /// One entry per character, indexed by 当前角色: 0 男孩, 1 少女, 2 魅魔 as filled in 初始化.
    /// </summary>
    public 攻击属性[] 攻击;
    /// <summary>
    /// Moves left for the current 战斗魂; each successful 移动 spends one, and 控件 switches 状态 from 10 to
    /// 2 when it reaches 0.
    /// </summary>
    public int 步数;


    public float 旋转系数;

    /// <summary>
    /// 0 makes 是否释放技能 damage the monster directly; any other value sends 状态 to 20 to wait on 技能.
    /// </summary>
    public int 当前卡牌类型;
    /// <summary>
    /// Set only in the 状态 5 branch, so 返回 reports false on defeat.
    /// </summary>
    bool 是否胜利;

    //================UI===================

    public float 当前点击位置;
    public float 上一位置;

    //------------必不可少的最底层
    //=======控制所有人物的总Mono
    public GameObject 抽卡;
    //=======卡牌
    public GameObject[] 卡牌;
    public GameObject 标志;

    //------关键背景图，
    public GameObject[] 人物;
    public GameObject[] 立绘;
    public GameObject 怪物;
    public Material[] 怪物met;
    public Material[] bossmet;
    public Material[] 超级神met;
    public GameObject 怪物图;
    public GameObject 怪物特效;


    /// <summary>
    /// Active character 0..2, rotated by 下一位主角; it indexes 攻击, 人物, 立绘, 聚魂, 盘子, 战斗魂主, 卡牌, 小小魂 and
    /// 返回标记.
    /// </summary>
    public int 当前角色;
    /// <summary>
    /// Round state stepped by 事件: 0 set up round, 1 start 聚魂 and roll steps, 10 walking, 2 hand 战斗魂
    /// its battle state, 3 dodge by drag, 4 idle while moving, 20 wait for skills, 5 victory, 12
    /// after victory, 6 open results, 99 defeat.
    /// </summary>
    public int 状态;
    public xiaohun 小魂;
    /// <summary>
    /// Proxy spawned on the 操作盘 by 小魂到达 and dragged by the pointer in 状态 3; 小魂 follows it only
    /// while it stays near the plate.
    /// </summary>
    public GameObject 小魂复;
    public GameObject[] 小小魂;
    public fightRole 战斗魂;
    public GameObject[] 战斗魂主;
    public GameObject[] 聚魂;
    /// <summary>
    /// Local position given to each 聚魂 instance in the 状态 1 branch; set in 初始化.
    /// </summary>
    public Vector2 聚魂位置;

    //=======操控板
    //
    public GameObject 操作盘;
    public GameObject[] 盘子;



    //=======棋盘内棋子

    public GameObject[] 战斗1;
    public GameObject[] 战斗2;
    public GameObject[] 战斗3;
    public GameObject[] 战斗4;
    public GameObject[] 战斗5;
    public GameObject[] 战斗6;
    public GameObject[] 战斗7;
    public GameObject[] 战斗8;
    public GameObject[] 战斗9;

    //
    public GameObject[] 扩散;


    //====出界面1，角色信息
    public GameObject UI界面1;
    //====出界面2，棋盘信息
    public GameObject UI界面2;
    //=====破镜与底
    public GameObject[] 破镜与底;

    //====技能处理器
    public SkillSystem 技能;

    //=====时间处理器
    public TimingTool.Timing 时间处理器;

    //=======棋盘
    public GameObject 棋盘;
    public GameObject[] 归位;
    //==========标
    public GameObject 标;

    //
    public float 对其速度;
    public Vector3 校准;

    /// <summary>
    /// Per-character points the small soul flies back to in 战斗结束 and 被攻击.
    /// </summary>
    public GameObject[] 返回标记;

    /// <summary>
    /// Plate instance for the current character, created in 立绘退; 开始下一轮 and the 状态 5 branch play its
    /// 盘转退 animation, and 删除盘 destroys it.
    /// </summary>
    public GameObject 操作底盘;


    public GameObject 魂反显示;
    public GameObject 魂出显示;
    public Sprite[] 魂反主角图;
    public Sprite[] 魂反少女图;
    public Sprite[] 魂反魅魔图;


    //怪物
    public monster 怪物S;


    //
    public Canvas[] 重置位置;

    //
    public gm GM;
    //==
    public GameObject 结算;
    public GameObject 关屏;

    /// <summary>
    /// Object whose block component supplies the monster's level, health, attack, name, rewards,
    /// category and kind in 初始化.
    /// </summary>
    public GameObject 怪物实体;

    //============立绘动画
    public float 立绘间隔;
    /// <summary>
    /// Time.time of the last portrait clip step, shared by 立绘出 and 立绘退 so that only one step
    /// happens per 立绘间隔.
    /// </summary>
    public float 上一次立绘;
    public float 修改量;
    public float 修改量1;
    /// <summary>
    /// true lets 立绘出 lower _Clip toward 0, false lets 立绘退 raise it toward 3; set in the 状态 0 and 1
    /// branches.
    /// </summary>
    bool 退或出;

    //=====
    void Start()
    {


        // GM has to be assigned before 初始化, which reads the characters' stats from it.
        GM = GameObject.Find("GM").GetComponent<gm>();


        //--------先搞定行动次数
        //==显示界面
        初始化();
        // The Timing component is added here at runtime, so every 开始携程 call in this class depends
        // on Start having run.
        gameObject.AddComponent<TimingTool.Timing>();
        时间处理器 = gameObject.GetComponent<TimingTool.Timing>();

        重置UI位置();
        // Resets the canvases now and hands 重置UI位置 to 时间处理器 once more with 1 as its timing value.
        时间处理器.开始携程(重置UI位置, 1);
    }
    /// <summary>
    /// Zeroes the local position of every canvas in 重置位置; FixedUpdate also calls it on every tick.
    /// </summary>
    public void 重置UI位置()
    {
        for (int i = 0; i < 重置位置.Length; i++)
        {
            重置位置[i].transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// Builds the three characters' attack stats from GM, starts 状态 at 0, configures the monster
    /// and the results panel, and loads 主角血量; the three stat blocks follow the same pattern.
    /// </summary>
    void 初始化()
    {
        //------------------初始化三种主角的所有属性
        //----------------乘攻击系数
        攻击 = new 攻击属性[3];
        //======男孩
        攻击[0].攻击 = GM.主角属性.灵力;
        攻击[0].乘几率 = (int)(GM.主角属性.洞悉 * 100);
        // Worked example: 身法 200 and 灵力 30 give 2 × 30 = 60. Results at or below 1 become 2
        // because the value is an exclusive Random.Range bound in 初始化战斗.
        攻击[0].随机攻击 = (int)((GM.主角属性.身法 / 100) * 攻击[0].攻击);
        if (攻击[0].随机攻击 <= 1)
        {
            攻击[0].随机攻击 = 2;
        }
        攻击[0].随机乘攻击 = (int)(GM.主角属性.感知);
        if (攻击[0].随机乘攻击 <= 1)
        {
            攻击[0].随机乘攻击 = 2;
        }
        // Plus one because Random.Range(int, int) excludes its upper bound: 行动 3 gives 4, so the
        // step roll in 状态 1 yields 2 or 3.
        攻击[0].随机步数 = GM.主角属性.行动 + 1;

        //========少女
        攻击[1].攻击 = GM.少女属性.灵力;
        攻击[1].乘几率 = (int)(GM.少女属性.洞悉 * 100);
        攻击[1].随机攻击 = (int)((GM.少女属性.身法 / 100 ) * 攻击[1].攻击);
        if (攻击[1].随机攻击 <= 1)
        {
            攻击[1].随机攻击 = 2;
        }
        攻击[1].随机乘攻击 = (int)(GM.少女属性.感知);
        if (攻击[1].随机乘攻击 <= 1)
        {
            攻击[1].随机乘攻击 = 2;
        }
        攻击[1].随机步数 = GM.少女属性.行动 + 1;

        //========魅魔
        攻击[2].攻击 = GM.魅魔属性.灵力;
        攻击[2].乘几率 = (int)(GM.魅魔属性.洞悉 * 100);
        攻击[2].随机攻击 = (int)((GM.魅魔属性.身法 / 100) * 攻击[2].攻击);
        if (攻击[2].随机攻击 <= 1)
        {
            攻击[2].随机攻击 = 2;
        }
        攻击[2].随机乘攻击 = (int)(GM.魅魔属性.感知);
        if (攻击[2].随机乘攻击 <= 1)
        {
            攻击[2].随机乘攻击 = 2;
        }
        攻击[2].随机步数 = GM.魅魔属性.行动 + 1;

        聚魂位置 = new Vector2(-7, -474);

        //---------------------------------
        //----------------------最开始，怪物处于运动状态，无限等待，无按钮
        状态 = 0;
        当前角色 = 0;
        步数 = 1;
        技能.战斗 = this;

      
        //
        int 怪物攻击 = 怪物实体.GetComponent<block>().攻击;
        // Integer division: a monster attack of 45 becomes 4 when 小关等级 is 7 or less.
        if (GameObject.Find("GM").GetComponent<gm>().小关等级 <= 7)
        { 
            怪物攻击 /= 10;
        }
        设置怪物属性(怪物实体.GetComponent<block>().等级, 
            怪物实体.GetComponent<block>().血量, 
            怪物攻击);
        //设置结算
        结算.transform.Find("结算").Find("战绩").Find("败方").GetComponent<Text>().text = 怪物实体.GetComponent<block>().名字;
        结算.transform.Find("结算").Find("战绩").Find("成果").Find("修为").GetComponent<Text>().text = ((int)怪物实体.GetComponent<block>().奖励.x).ToString();
        结算.transform.Find("结算").Find("战绩").Find("成果").Find("金币").GetComponent<Text>().text = ((int)怪物实体.GetComponent<block>().奖励.y).ToString();
        // Random.Range(0, 2) is 0 or 1, so exactly one of the two branches sets the victory line
        // and shows its portrait.
        int q = UnityEngine.Random.Range(0, 2);
        if (q ==0)
        {
            结算.transform.Find("结算").Find("战绩").Find("说话").GetComponent<Text>().text = GM.信息设置.获取少女随机战胜();
            结算.transform.Find("结算").Find("少女").gameObject.SetActive(true);
        }
        if (q == 1)
        {
            结算.transform.Find("结算").Find("战绩").Find("说话").GetComponent<Text>().text = GM.信息设置.获取魅魔随机战胜();
            结算.transform.Find("结算").Find("魅魔").gameObject.SetActive(true);
        }

        //设置怪物
        //怪物超级神等
        if (怪物实体.GetComponent<block>().怪物类别 == 1 || 怪物实体.GetComponent<block>().怪物类别 == 100)
        {
            // Categories 1 and 100 use the regular monster art, 101 the boss art and 102 the 超级神
            // art, with 怪物种类 as the index; any other category leaves image and material unchanged.
            怪物图.GetComponent<Image>().sprite = GM.怪物图[怪物实体.GetComponent<block>().怪物种类];
            怪物特效.GetComponent<Renderer>().material = 怪物met[怪物实体.GetComponent<block>().怪物种类];
        }
        if(怪物实体.GetComponent<block>().怪物类别 == 101)
        {
            怪物特效.GetComponent<Renderer>().material = bossmet[怪物实体.GetComponent<block>().怪物种类];
            怪物图.GetComponent<Image>().sprite = GM.boss图[怪物实体.GetComponent<block>().怪物种类];
        }
        if (怪物实体.GetComponent<block>().怪物类别 == 102)
        {
            怪物特效.GetComponent<Renderer>().material = 超级神met[怪物实体.GetComponent<block>().怪物种类];
            怪物图.GetComponent<Image>().sprite = GM.超级神图[怪物实体.GetComponent<block>().怪物种类];
        }

        // The shared hit-point pool comes from the 主角 stats alone.
        主角血量 = GM.主角属性.精力;

        同步显示();
    }

    //=====吧第一关所有属性修改一下
    public void 设置怪物属性(int  等, int 血, int 攻)
    {
        // Forwards the stats to 怪物S; 初始化 passes the attack already scaled by level.
        怪物S.设置属性(等, 血, 攻);
    }
    void Update()
    {
    }
    //====写立绘动画
    private void FixedUpdate()
    {
        //===检测选择按钮的位置
        重置UI位置();
        // All battle logic runs at the fixed rate: canvas reset, the 事件 state step, then the
        // portrait clip steps; 控件 runs separately in LateUpdate.
        事件();
        操控();

        立绘出();
        立绘退();
    }
    void LateUpdate()
    {
        // Runs after Update, so the 10 to 2 switch is seen by the next 事件 call.
        控件();
    }
    //=============================设置一切胜利后的数据改变
    public void 事件()
    {
        // Checked before the state branches on every tick; 99 has no branch below, so the
        // close-screen animation starts once and round logic stops.
        if (主角血量 <= 0 && 状态 != 99)
        {
            状态 = 99;

            //设置参数
            关屏.GetComponent<Animator>().Play("关屏", 0, 0);
        }
        // Round setup for 当前角色: shows the character, deals cards, rolls the board, plays the UI
        // and a line.
        if (状态 == 0)
        {
            退或出 = true;
            人物[当前角色].SetActive(true);
            // _Clip starts at 3 and, with 退或出 true, 立绘出 lowers it step by step toward 0.
            立绘[当前角色].GetComponent<Image>().material.SetFloat("_Clip", 3);
            //怪物动画停止，开始出卡牌
            //==出现卡牌
            出卡();
            // 9 has no branch in 事件, so this setup runs only once until 状态 is set again; 初始化棋盘
            // then rolls values with the current character's stats, so the board changes every
            // round.
            状态 = 9;
            //==出现操作界面
            初始化棋盘();

            //====怪物说话
            怪物S.怪物随机说话();
            //========控制板UI界面
            UI界面1.GetComponent<Animator>().Play("UI1出", 0, 0);
            操作盘.transform.Find("指示").GetComponent<Animator>().Play("指示出", 0, 0);

            // Character 0 always gets the same fixed line; 1 and 2 draw random lines from GM.信息设置.
            string 话 = "";
            if(当前角色 == 0)
            {
                话 = "......";
            }
            if (当前角色 == 1)
            {
                话 = GM.信息设置.获取少女随机轮换();
            }
            if (当前角色 == 2)
            {
                话 = GM.信息设置.获取魅魔随机轮换();
            }
            魂出显示.transform.Find("Text").GetComponent<Text>().text = 话;
            魂出显示.GetComponent<Animator>().Play("魂出", 0, 0);
            //
            SoundManager.Instance.PlayEffect(SoundName.卡牌出, 1f);
        }
        else if (状态 == 1)
        {

            //==立绘退出
            退或出 = false;
            // Reset to 0 so 立绘退, with 退或出 now false, raises _Clip back to 3; reaching 3 is what
            // brings in the plate and 战斗魂.
            立绘[当前角色].GetComponent<Image>().material.SetFloat("_Clip", 0);
            //聚魂出现
            GameObject 聚魂本 = Instantiate(聚魂[当前角色]);
            聚魂本.transform.parent = this.transform;
            聚魂本.transform.localScale = new Vector3(1, 1, 1);
            聚魂本.transform.localPosition = 聚魂位置;
            // 10 is the walking state; 控件 switches it to 2 once 步数 reaches 0.
            状态 = 10;
            SoundManager.Instance.PlayEffect(SoundName.聚魂, 1f);

            //======出现出击台词
            步数 = UnityEngine.Random.Range(2, 攻击[当前角色].随机步数);
            string 话 = "";
            if (当前角色 == 0)
            {
                话 = "......";
            }
            if (当前角色 == 1)
            {
                话 = GM.信息设置.获取少女随机出击();
            }
            if (当前角色 == 2)
            {
                话 = GM.信息设置.获取魅魔随机出击();
            }
            魂出显示.transform.Find("Text").GetComponent<Text>().text = 话;
            魂出显示.GetComponent<Animator>().Play("魂出",0,0);
        }
        else if (状态 == 2)
        {
            //====战斗魂设置进入战场状态
            if (战斗魂 != null)
            {
                // Acts only once a 战斗魂 exists; until then 状态 stays 2 and the check repeats each
                // tick.
                战斗魂.状态 = 2;
                状态 = 11;
            }
        }
        else if (状态 == 3)
        {
            if (Input.GetMouseButton(0))
            {
                // Maps the pointer to the plate's local coordinates. On a 1080×1920 screen a = x −
                // 540 and b = y − (960 − 560 − 0) = y − 400; the divisions on Screen sizes are
                // integer divisions.
                float a = Input.mousePosition.x - Screen.width / 2;
                float b = Input.mousePosition.y - (Screen.height / 2 -  560 - (Screen.width - 1080)/2);
                Vector2 c = new Vector2(a, b);
                // MoveTowards caps each tick's travel at 对其速度, so the proxy trails a fast pointer.
                小魂复.transform.localPosition = Vector3.MoveTowards(小魂复.transform.localPosition, c, 对其速度);

                // 小魂 follows only while the proxy is within 350 of the plate's centre, at 1.2
                // times the proxy's position.
                if (Vector3.Distance(小魂复.transform.localPosition, 操作盘.transform.Find("盘子").transform.localPosition) < 350)
                {
                    if (小魂 != null)
                    {
                        //发送位置
                        小魂.transform.localPosition = 小魂复.transform.localPosition * 1.2f;
                    }
                }
            }
        }
        else if (状态 == 4)
        {
            //当前状态是移动中 就等到移动完成
        }
        else if (状态 == 20)
        {
            //等待技能回合结束
            if (技能.transform.childCount == 0)
            {
                // Skills are counted as child objects of 技能; once none remain, 开始逃离 starts the
                // dodge phase.
                状态 = 11;
                开始逃离();
            }
        }
        else if (状态 == 5)
        {
            // Victory runs once: 状态 moves to 12 right away, and 返回 will report 是否胜利 as true.
            状态 = 12;
            是否胜利 = true;
            Destroy(战斗魂.gameObject);
            破镜与底[1].gameObject.SetActive(false);
            操作底盘.GetComponent<Animator>().Play("盘转退", 0, 0);

            //播放安静的背景声
            SoundManager.Instance.PlayEffect(SoundName.战斗结束, 1f);
            SoundManager.Instance.StopOneBGM();
        }
        else if (状态 == 12)
        {
            // 打开底, scheduled by 打开破镜, skips the panel only when 状态 is exactly 5, so if it fires
            // after the move to 12 this branch hides the panel again.
            破镜与底[1].gameObject.SetActive(false);
        }
        else if (状态 == 6)
        {
            // 6 is set by 打开结算, which 怪物死亡 hands to 时间处理器 after starting the death animation.
            状态 = 13;
            //打开结算界面
            结算.GetComponent<Animator>().Play("结算",0,0);
        }

    }
    public void 打开结算()
    {
        状态 = 6;
    }
    public void 关闭结算()
    {
        // Same close-screen animation as the defeat path in 事件.
        关屏.GetComponent<Animator>().Play("关屏", 0, 0);
    }
    public void 返回主界面()
    {
        返回();
    }
    public void 怪物死亡()
    {
        // Death animation first; 打开结算 then sets 状态 6 through 时间处理器 with a value of 1.
        怪物.GetComponent<Animator>().Play("怪物死亡", 0, 0);
        时间处理器.开始携程(打开结算, 1);
    }
    //小控件操作
    public void 控件()
    {
        // Ends walking when steps run out; only state 10 is affected, so 步数 0 in any other state
        // changes nothing.
        if (步数 == 0 && 状态 == 10)
        {
            状态 = 2;
        }
    }

    //立绘操作
    void 立绘出()
    {
        // At most one step per 立绘间隔 seconds; with 修改量 0.5 the clip goes from 3 to 0 in six steps.
        if (退或出 && (Time.time - 上一次立绘) > 立绘间隔)
        {
            上一次立绘 = Time.time;
            if (立绘[当前角色].GetComponent<Image>().material.GetFloat("_Clip") > 0)
            {
                立绘[当前角色].GetComponent<Image>().material.SetFloat("_Clip", 立绘[当前角色].GetComponent<Image>().material.GetFloat("_Clip") - 修改量);
            }
        }
    }
    void 立绘退()
    {
        if (!退或出 && (Time.time - 上一次立绘) > 立绘间隔)
        {
            上一次立绘 = Time.time;
            if (立绘[当前角色].GetComponent<Image>().material.GetFloat("_Clip") < 3)
            {
                立绘[当前角色].GetComponent<Image>().material.SetFloat("_Clip", 立绘[当前角色].GetComponent<Image>().material.GetFloat("_Clip") + 修改量);
            }else
            {
                // Entry happens only once _Clip has reached 3 and a card is still under 抽卡; it
                // removes the first card and spawns the plate and the 战斗魂 for 当前角色.
                if (抽卡.transform.childCount > 0)
                {

                    时间处理器.开始携程(打开棋盘, 0.3f);
                    破镜与底[0].GetComponent<Animator>().Play("镜子平", 0, 0);
                    SoundManager.Instance.PlayEffect(SoundName.聚魂出, 1f);
                    //抽卡完成
                    //出魂魄

                    Destroy(抽卡.transform.GetChild(0).gameObject);
                    //==魂魄
                    人物[当前角色].SetActive(false);
                    操作底盘 = Instantiate(盘子[当前角色]);
                    操作底盘.transform.parent = 操作盘.transform.Find("盘子").transform;
                    操作底盘.transform.localScale = new Vector3(1, 1, 1);
                    操作盘.transform.Find("方向").gameObject.SetActive(true);
                    操作盘.transform.Find("指示").GetComponent<Animator>().Play("指示退", 0, 0);
                    操作盘.transform.Find("方向").GetComponent<Animator>().Play("方向出", 0, 0);
                    操作底盘.transform.localPosition = 操作盘.transform.Find("指示").transform.localPosition;

                    //设置跑动点
                    GameObject G = Instantiate(战斗魂主[当前角色]);
                    G.transform.parent = this.transform;
                    G.transform.localScale = new Vector3(1, 1, 1);
                    G.transform.localPosition = 操作盘.transform.Find("指示").transform.localPosition;

                    战斗魂 = G.GetComponent<fightRole>();
                    //=====设置攻击
                    战斗魂.攻击力 = (int)UnityEngine.Random.Range(攻击[当前角色].攻击 * 0.05f, 攻击[当前角色].攻击 * 0.25f);

                    //=====设置状态
                    战斗魂.状态 = 0;
                    //=====设置类型
                    战斗魂.类型 = 当前角色;
                    //=====设置初始位置
                    战斗魂.指标 = 操作盘.transform.Find("指示").transform.position;
                    //=====设置主Mono
                    战斗魂.战斗 = this;

                    //====开启界面
                    UI界面2.GetComponent<Animator>().Play("出限制", 0, 0);
                    UI界面1.GetComponent<Animator>().Play("UI1退", 0, 0);


                    // Random start cell: row 1..9 because the max is exclusive, and a column below
                    // that row's 获取战斗列 count, so row 1 gives column 0..4.
                    int a = UnityEngine.Random.Range(1, 10);
                    int b = UnityEngine.Random.Range(0, 获取战斗列(a));

                    战斗魂.目标位置 = 获取战斗(a)[b].transform.position;
                    战斗魂.排 = a;
                    战斗魂.列 = b;
                    // The start cell's bonus is hidden, so moving back onto it later gives no
                    // bonus.
                    获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.SetActive(false);

                    战斗魂.初始化();
                    同步显示();
                }
            }
        }
    }
    /// <summary>
    /// Spawns three cards of the current character under 抽卡, 240 apart on x (−80, 160, 380), each
    /// with its own 中间点. 摇荡速度 is random in 2.5..8 and 切换时间 in 2..摇荡速度, so 切换时间 never exceeds 摇荡速度;
    /// 保留X repeats each card's x.
    /// </summary>
    void 出卡()
    {
        //======三张标准卡牌产生
        GameObject kp1 = Instantiate(卡牌[当前角色]);
        kp1.transform.parent = 抽卡.transform;
        kp1.transform.localScale = new Vector3(1, 1, 1);
        kp1.GetComponent<kapai>().标志 = 标志;
        kp1.GetComponent<kapai>().类型 = 当前角色;
        kp1.GetComponent<kapai>().卡牌类型 = 0;

        kp1.GetComponent<kapai>().卡牌位置 = new Vector3(-80, -880);
        kp1.GetComponent<kapai>().中间点 = new Vector3(-272, -960);


        kp1.GetComponent<kapai>().节点数 = 30;

        kp1.GetComponent<kapai>().摇荡点 = new Vector3(-830, -930);
        kp1.GetComponent<kapai>().摇荡速度 = UnityEngine.Random.Range(2.5f, 8f);
        kp1.GetComponent<kapai>().切换时间 = UnityEngine.Random.Range(2f, kp1.GetComponent<kapai>().摇荡速度);
        kp1.GetComponent<kapai>().保留X = -80;
        kp1.GetComponent<kapai>().战斗 = this;





        GameObject kp2 = Instantiate(卡牌[当前角色]);
        kp2.transform.parent = 抽卡.transform;
        kp2.transform.localScale = new Vector3(1, 1, 1);
        kp2.GetComponent<kapai>().标志 = 标志;
        kp2.GetComponent<kapai>().类型 = 当前角色;
        kp2.GetComponent<kapai>().卡牌类型 = 0;

        kp2.GetComponent<kapai>().卡牌位置 = new Vector3(160, -880);
        kp2.GetComponent<kapai>().中间点 = new Vector3(-78, -580);


        kp2.GetComponent<kapai>().节点数 = 30;
        kp2.GetComponent<kapai>().摇荡点 = new Vector3(-830, -930);
        kp2.GetComponent<kapai>().摇荡速度 = UnityEngine.Random.Range(2.5f, 8f);
        kp2.GetComponent<kapai>().切换时间 = UnityEngine.Random.Range(2f, kp2.GetComponent<kapai>().摇荡速度);
        kp2.GetComponent<kapai>().保留X = 160;
        kp2.GetComponent<kapai>().战斗 = this;



        GameObject kp3 = Instantiate(卡牌[当前角色]);
        kp3.transform.parent = 抽卡.transform;
        kp3.transform.localScale = new Vector3(1, 1, 1);
        kp3.GetComponent<kapai>().标志 = 标志;
        kp3.GetComponent<kapai>().类型 = 当前角色;
        kp3.GetComponent<kapai>().卡牌类型 = 0;

        kp3.GetComponent<kapai>().卡牌位置 = new Vector3(380, -880);
        kp3.GetComponent<kapai>().中间点 = new Vector3(67, -350);


        kp3.GetComponent<kapai>().节点数 = 30;
        kp3.GetComponent<kapai>().摇荡点 = new Vector3(-830, -930);
        kp3.GetComponent<kapai>().摇荡速度 = UnityEngine.Random.Range(2.5f, 8f);
        kp3.GetComponent<kapai>().切换时间 = UnityEngine.Random.Range(2f, kp3.GetComponent<kapai>().摇荡速度);
        kp3.GetComponent<kapai>().保留X = 380;
        kp3.GetComponent<kapai>().战斗 = this;

    }


    //======移动
    public void 移动(int 方向)
    {
        // Moves 战斗魂 one cell on a nine-row board whose rows hold 5, 7, 9, 9, 8, 9, 9, 7, 5 cells;
        // 方向 0 is left, 1 right, 2 up (排 − 1), 3 down (排 + 1). A blocked move leaves 当前棋子 null and
        // costs no step.
        if (战斗魂.可否行动() == false || 步数 == 0)
        {
            return;
        }
        if (方向 == 0 || 方向 == 1)
        {

            //方向一是左右方向
            GameObject 当前棋子 = null;
            //通用左 
            if (战斗魂.列 >= 1 && 方向 == 0)
            {
                当前棋子 = 获取战斗(战斗魂.排)[战斗魂.列 - 1];
                战斗魂.列 = 战斗魂.列 - 1;
            }
            else if (方向 == 0 && 战斗魂.列 == 0)
            {
                //左上两侧错位向左
                //通用左 错位状态
                if ((战斗魂.排 == 1 || 战斗魂.排 == 2))
                {
                    // At column 0, rows 1–2 move one row down and rows 8–9 one row up, staying in
                    // column 0; other rows block.
                    当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列];
                    战斗魂.排 = 战斗魂.排 + 1;
                }
                else if (战斗魂.排 == 8 || 战斗魂.排 == 9)
                {
                    当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列];
                    战斗魂.排 = 战斗魂.排 - 1;
                }

            }
            //通用右
            if (战斗魂.列 < 获取战斗列(战斗魂.排) - 1 && 方向 == 1)
            {
                // This is a separate if, not an else-if, so it is also evaluated after a left
                // move; 方向 is 0 then, and neither right branch acts.
                当前棋子 = 获取战斗(战斗魂.排)[战斗魂.列 + 1];
                战斗魂.列 = 战斗魂.列 + 1;
            }
            else
            {
                //右侧错位
                if (方向 == 1 && ((战斗魂.排 == 1 && 战斗魂.列 == 4) || (战斗魂.排 == 2 && 战斗魂.列 == 6)))
                {

                    // The right end of row 1 (列 4) or row 2 (列 6) wraps into the next row two
                    // columns on: row 1 列 4 becomes row 2 列 6, and row 2 列 6 becomes row 3 列 8,
                    // both last cells; rows 9 and 8 mirror this upward.
                    当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列 + 2];
                    战斗魂.排 = 战斗魂.排 + 1;
                    战斗魂.列 = 战斗魂.列 + 2;

                }
                else if (方向 == 1 && ((战斗魂.排 == 9 && 战斗魂.列 == 4) || ((战斗魂.排 == 8 && 战斗魂.列 == 6))))
                {
                    当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列 + 2];
                    战斗魂.排 = 战斗魂.排 - 1;
                    战斗魂.列 = 战斗魂.列 + 2;

                }
            }
            //==开始传递方向
            if (当前棋子 != null)
            {
                // The step is spent only after a target was found; 排 and 列 already hold the new
                // cell, so the bonus check below reads the destination.
                步数--;
                战斗魂.上一节点 = 战斗魂.transform.position;
                战斗魂.移动位置 = 当前棋子.transform.position;
                //
                战斗魂.方向 = 方向;
                //方向为0时向左
                if (获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.activeInHierarchy)
                {
                    // A visible 值 adds that cell's bonus to the attack and is then hidden, so each
                    // bonus can be taken once until 初始化棋盘 rolls the board again; an empty cell
                    // calls 空.
                    战斗魂.增加攻击力(获取战斗(战斗魂.排)[战斗魂.列]);
                    UI界面2.GetComponent<Animator>().Play("限制跳动", 0, 0);
                    获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.SetActive(false);
                    GameObject Q = Instantiate(扩散[战斗魂.类型]);
                    Q.transform.parent = this.transform;
                    Q.transform.localScale = new Vector3(1, 1, 1);
                    Q.transform.position = 当前棋子.transform.position;
                }
                else
                {
                    UI界面2.GetComponent<Animator>().Play("限制跳动步数", 0, 0);
                    战斗魂.空();
                }
            }
        }
        if (方向 == 2)
        {
            GameObject 当前棋子 = null;
            //通用上
            if (战斗魂.列 == 4 && 战斗魂.排 == 6 && 方向 == 2)
            {
                // Row 5 has one cell fewer than rows 4 and 6, and column 4 of row 6 goes straight
                // up to column 4 of row 4.
                当前棋子 = 获取战斗(4)[战斗魂.列];
                战斗魂.排 = 4;
            }
            else if (战斗魂.排 > 1 && 方向 == 2)
            {
                if ((战斗魂.排 == 3 || 战斗魂.排 == 2) && 战斗魂.列 == 0)
                {
                    // Going up from rows 2–3, each row is two cells longer than the one above:
                    // column 0 stays 0, the last cell (row 2 列 6, row 3 列 8) shifts 2 left, and
                    // any other column shifts 1 left.
                    当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列];
                    战斗魂.排 = 战斗魂.排 - 1;
                }
                else if ((战斗魂.排 == 2 && 战斗魂.列 == 6) || (战斗魂.排 == 3 && 战斗魂.列 == 8))
                {
                    当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列 - 2];
                    战斗魂.排 = 战斗魂.排 - 1;
                    战斗魂.列 = 战斗魂.列 - 2;
                }
                else if (战斗魂.排 == 3 || 战斗魂.排 == 2)
                {
                    当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列 - 1];
                    战斗魂.排 = 战斗魂.排 - 1;
                    战斗魂.列 = 战斗魂.列 - 1;
                }
                else if (战斗魂.排 > 3)
                {
                    if (战斗魂.排 == 8 || 战斗魂.排 == 9)
                    {
                        // Rows 8 and 9 are two cells shorter than the row above, so going up adds
                        // 1 to 列: row 9 列 0 becomes row 8 列 1.
                        当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列 + 1];
                        战斗魂.列 = 战斗魂.列 + 1;
                    }
                    else
                    if (战斗魂.列 > 4 && 战斗魂.排 == 6)
                    {
                        // Row 6 columns 5–8 map to row 5 columns 4–7, and row 5 columns 4–7 map to
                        // row 4 columns 5–8; lower columns keep their index.
                        当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列 - 1];
                        战斗魂.列 = 战斗魂.列 - 1;
                    }
                    else if (战斗魂.列 >= 4 && 战斗魂.排 == 5)
                    {
                        当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列 + 1];
                        战斗魂.列 = 战斗魂.列 + 1;
                    }
                    else
                    {
                        当前棋子 = 获取战斗(战斗魂.排 - 1)[战斗魂.列];
                    }

                    // 排 is lowered here for every row above 3.
                    战斗魂.排 = 战斗魂.排 - 1;
                }


            }
            //开始传递方向
            if (当前棋子 != null)
            {
                战斗魂.方向 = 方向;
                步数--;

                战斗魂.上一节点 = 战斗魂.transform.position;
                战斗魂.移动位置 = 当前棋子.transform.position;
                if (获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.activeInHierarchy)
                {
                    UI界面2.GetComponent<Animator>().Play("限制跳动", 0, 0);
                    战斗魂.增加攻击力(获取战斗(战斗魂.排)[战斗魂.列]);
                    获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.SetActive(false);
                    GameObject Q = Instantiate(扩散[战斗魂.类型]);
                    Q.transform.parent = this.transform;
                    Q.transform.localScale = new Vector3(1, 1, 1);
                    Q.transform.position = 当前棋子.transform.position;
                }
                else
                {
                    UI界面2.GetComponent<Animator>().Play("限制跳动步数", 0, 0);
                    战斗魂.空();
                }
            }
        }
        if (方向 == 3)
        {
            GameObject 当前棋子 = null;
            //通用下
            if (战斗魂.列 == 4 && 战斗魂.排 == 4)
            {
                // Going down mirrors going up: row 4 列 4 jumps straight to row 6 列 4.
                当前棋子 = 获取战斗(6)[战斗魂.列];
                战斗魂.排 = 6;
            }
            else if (战斗魂.排 < 9)
            {
                if ((战斗魂.排 == 7 || 战斗魂.排 == 8) && 战斗魂.列 == 0)
                {
                    // Rows 7–8 are longer than the row below them: column 0 stays, the last cell
                    // shifts 2 left, and the others shift 1 left.
                    当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列];
                    战斗魂.排 = 战斗魂.排 + 1;
                }
                else if ((战斗魂.排 == 8 && 战斗魂.列 == 6) || (战斗魂.排 == 7 && 战斗魂.列 == 8))
                {
                    当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列 - 2];
                    战斗魂.排 = 战斗魂.排 + 1;
                    战斗魂.列 = 战斗魂.列 - 2;
                }
                else if (战斗魂.排 == 8 || 战斗魂.排 == 7)
                {
                    当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列 - 1];
                    战斗魂.排 = 战斗魂.排 + 1;
                    战斗魂.列 = 战斗魂.列 - 1;
                }
                else if (战斗魂.排 < 7)
                {
                    if (战斗魂.排 == 2 || 战斗魂.排 == 1)
                    {
                        // Rows 1–2 widen going down, so 列 rises by 1 for every column, column 0
                        // included.
                        当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列 + 1];
                        战斗魂.列 = 战斗魂.列 + 1;
                    }
                    else
                    if (战斗魂.列 > 4 && 战斗魂.排 == 4)
                    {
                        当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列 - 1];
                        战斗魂.列 = 战斗魂.列 - 1;
                    }
                    else if (战斗魂.列 >= 4 && 战斗魂.排 == 5)
                    {
                        当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列 + 1];
                        战斗魂.列 = 战斗魂.列 + 1;
                    }
                    else
                    {
                        当前棋子 = 获取战斗(战斗魂.排 + 1)[战斗魂.列];
                    }
                    战斗魂.排 = 战斗魂.排 + 1;
                }


            }
            //开始传递方向
            if (当前棋子 != null)
            {
                战斗魂.方向 = 方向;
                步数--;
                战斗魂.上一节点 = 战斗魂.transform.position;
                战斗魂.移动位置 = 当前棋子.transform.position;
                if (获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.activeInHierarchy)
                {
                    UI界面2.GetComponent<Animator>().Play("限制跳动", 0, 0);
                    战斗魂.增加攻击力(获取战斗(战斗魂.排)[战斗魂.列]);
                    获取战斗(战斗魂.排)[战斗魂.列].transform.Find("值").gameObject.SetActive(false);
                    GameObject Q = Instantiate(扩散[战斗魂.类型]);
                    Q.transform.parent = this.transform;
                    Q.transform.localScale = new Vector3(1, 1, 1);
                    Q.transform.position = 当前棋子.transform.position;
                }
                else
                {
                    UI界面2.GetComponent<Animator>().Play("限制跳动步数", 0, 0);
                    战斗魂.空();
                }
            }
        }
        // Refreshes the display whether or not a cell was found.
        同步显示();
    }
    /// <summary>
    /// Maps a 1-based row number to its inspector array; any other number gives null.
    /// </summary>
    public GameObject[] 获取战斗(int 排)
    {
        switch (排)
        {
            case 1:
                return 战斗1;

            case 2:
                return 战斗2;
            case 3:
                return 战斗3;
            case 4:
                return 战斗4;
            case 5:
                return 战斗5;
            case 6:
                return 战斗6;
            case 7:
                return 战斗7;
            case 8:
                return 战斗8;

            case 9:
                return 战斗9;


            default:
                return null;
        }
    }
    /// <summary>
    /// Cell count per row, used for column bounds instead of the arrays' Length, so each 战斗 array
    /// has to hold this many cells; any other row gives 0.
    /// </summary>
    public int 获取战斗列(int 排)
    {
        switch (排)
        {
            case 1:
                return 5;
            case 2:
                return 7;
            case 3:
                return 9;
            case 4:
                return 9;
            case 5:
                return 8;
            case 6:
                return 9;
            case 7:
                return 9;
            case 8:
                return 7;
            case 9:
                return 5;

            default:
                return 0;
        }
    }

    //同步数据显示
    public void 同步显示()
    {
        // Step and attack text need a live 战斗魂; the 信息 panel always shows the character's base 攻击
        // and the shared 主角血量.
        if (战斗魂 != null)
        {
            UI界面2.transform.Find("1").Find("步数").GetComponent<Text>().text = 步数.ToString();
            UI界面2.transform.Find("1").Find("攻击").GetComponent<Text>().text = 战斗魂.攻击力.ToString();
        }
        UI界面1.transform.Find("信息").Find("攻击").Find("攻击").GetComponent<Text>().text = 攻击[当前角色].攻击.ToString();
        UI界面1.transform.Find("信息").Find("血量").Find("血量").GetComponent<Text>().text = 主角血量.ToString();
    }

    //打开躲避
    public void 开始躲避()
    {
        // Spawns the current character's small soul at the centre of 阴阳玉 and sends it to a random
        // point with x in −1.3..1.3 and y in 0.7..3.2; it becomes 小魂 for 小魂到达, 被攻击 and 战斗结束.
        GameObject q = Instantiate(小小魂[当前角色]);
        q.transform.parent = 阴阳玉.transform;
        q.transform.localScale = new Vector3(50, 50, 50);
        q.transform.localPosition = new Vector3(0,0,0);
        小魂 = q.GetComponent<xiaohun>();
        小魂.当前角色 = 当前角色;
        小魂.战斗 = this;
        小魂.状态 = 0;
        小魂.目标位置 = new Vector3(UnityEngine.Random.Range(-1.3f, 1.3f), UnityEngine.Random.Range(0.7f, 3.2f));
        小魂.出现();



    }
    public void 打开破镜()
    {
        // Resolves the attack first: direct damage, or 状态 20 so that 事件 waits for 技能 before 开始逃离.
        是否释放技能();
        操作盘.transform.Find("方向").GetComponent<Animator>().Play("方向退", 0, 0);
        UI界面2.GetComponent<Animator>().Play("退限制", 0, 0);
        破镜与底[0].GetComponent<Animator>().Play("镜子开", 0, 0);
        // 打开底 is handed to 时间处理器 with 0.3 and 关闭操作盘方向 with 0.95, so the board retreats before the
        // direction panel is switched off.
        时间处理器.开始携程(关闭操作盘方向, 0.95f);
        时间处理器.开始携程(打开底, 0.3f);


    }
    public void 是否释放技能()
    {
        int a = 战斗魂.攻击力;

        if (当前卡牌类型 == 0)
        {
            怪物S.造成伤害(a);
            同步显示();
        }
        else
        {
            状态 = 20;
        }
    }
    //打开躲避
    public void 开始逃离()
    {
        // 开始躲避 is handed to 时间处理器 with 0.3 while 战斗魂 is destroyed at once; 技能.难度 comes from gm's
        // 关卡等级.
        时间处理器.开始携程(开始躲避, 0.3f);
        Destroy(战斗魂.gameObject);
        技能.难度 = GameObject.Find("GM").GetComponent<gm>().关卡等级;
    }
    //逃离结束
    public void 战斗结束()
    {
        // After a successful dodge the soul flies to its 返回标记 and the next round starts at once.
        小魂.目标位置 = 返回标记[当前角色].transform.position;
        小魂.返();
        小魂.状态 = 1;

        开始下一轮();
    }
    //开始怪物技能进程
    public void 开始释放技能()
    {
        技能.释放怪物技能();
    }
    public void 小魂到达()
    {
        // 3 makes 事件 track the pointer; the proxy 小小魂[3] appears at 小魂's position, and 开始释放技能 is
        // handed to 时间处理器 with 0.5.
        状态 = 3;
        //出现临时小魂区
        GameObject q = Instantiate(小小魂[3]);
        q.transform.parent = 操作盘.transform;
        q.transform.localScale = new Vector3(100, 100, 100);
        q.transform.localPosition = new Vector3(小魂.transform.localPosition.x, 小魂.transform.localPosition.y, 0);
        小魂复 = q;
        //开始怪物技能释放
        时间处理器.开始携程(开始释放技能, 0.5f);
    }
    public void 打开底()
    {
        棋盘.GetComponent<Animator>().Play("棋盘退", 0, 0);
        // During the victory state the 破镜与底[1] panel stays hidden.
        if(状态 != 5)
        {
            破镜与底[1].gameObject.SetActive(true);
        }
        
    }
    public void 打开棋盘()
    {
        棋盘.GetComponent<Animator>().Play("棋盘出", 0, 0);
    }
    public void 关闭操作盘方向()
    {
        操作盘.transform.Find("方向").gameObject.SetActive(false);
    }

    public void 被攻击()
    {
        // On a hit, 小魂 is swapped for a 小小魂[4] at the same spot, flagged with 死活 true and sent
        // back; then the skill stops and the next round begins.
        GameObject q = Instantiate(小小魂[4]);
        q.transform.parent = 阴阳玉.transform;
        q.transform.localScale = new Vector3(50, 50, 50);
        q.transform.localPosition = 小魂.transform.localPosition;

        Destroy(小魂.gameObject);

        q.GetComponent<xiaohun>().目标位置 = 返回标记[当前角色].transform.position;
        q.GetComponent<xiaohun>().返();
        q.GetComponent<xiaohun>().状态 = 1;
        q.GetComponent<xiaohun>().战斗 = this;
        q.GetComponent<xiaohun>().死活 = true;

        //停止技能
        技能.停止攻击();

        开始下一轮();
        SoundManager.Instance.PlayEffect(SoundName.攻击, 1f);
    }
    public void 魂魄返回(bool 死活)
    {
        //播放动画
        Sprite[] s = 魂反主角图;
        string 话 = "";
        if(当前角色 == 1)
        {

            if (死活)
            {
                话 = GM.信息设置.获取主角随机受伤();
            }
            else
            {
                话 = GM.信息设置.获取主角随机逃离();
            }
            s = 魂反主角图;
        }
        if (当前角色 == 2)
        {
            if (死活)
            {
                话 = GM.信息设置.获取女孩随机受伤();
            }
            else
            {
                话 = GM.信息设置.获取女孩随机逃离();
            }
            s = 魂反少女图;
        }
        if (当前角色 == 0)
        {
            if (死活)
            {
                话 = GM.信息设置.获取魅魔随机受伤();
            }
            else
            {
                话 = GM.信息设置.获取魅魔随机逃离();
            }
            s = 魂反魅魔图;
        }
        if (死活)
        {
            
            // Damage is a float roll between half and all of 怪物S.攻击, truncated: 攻击 40 gives 20 up
            // to 40. It raises 受到伤害 and lowers the shared pool, and 事件 catches 0 or below on its
            // next tick.
            int a = (int)UnityEngine.Random.Range(怪物S.攻击 * 0.5f, 怪物S.攻击);
            受到伤害 += a;
            主角血量 -= a;
            // s[1] is used for the 死活 case, s[0] for the escape case.
            魂反显示.transform.Find("图").GetComponent<Image>().sprite = s[1];
        }
        else
        {
            魂反显示.transform.Find("图").GetComponent<Image>().sprite = s[0];
        }
        魂反显示.transform.Find("Text").GetComponent<Text>().text = 话;
        魂反显示.GetComponent<Animator>().Play("魂反", 0, 0);
        同步显示();
    }
    public void 删除小小黑魂()
    {
        Destroy(小魂复.gameObject);
    }
    //开始下一轮
    public void 开始下一轮()
    {
        删除小小黑魂();
        操作底盘.GetComponent<Animator>().Play("盘转退", 0, 0);
        // Trail times drop to 0.01 before the plate goes; 删除盘 is handed to 时间处理器 with 0.29 after
        // 盘转退 has started.
        操作底盘.transform.Find("w").Find("1").Find("1").GetComponent<TrailRenderer>().time = 0.01f;
        操作底盘.transform.Find("w").GetComponent<TrailRenderer>().time = 0.01f;
        时间处理器.开始携程(删除盘, 0.29f);
        破镜与底[1].gameObject.SetActive(false);
        // Rotation comes before 移动浮标 and 人物 read 当前角色, and 状态 0 makes the next 事件 call set up the
        // round for the new character.
        下一位主角();
        移动浮标(当前角色);
        人物[当前角色].SetActive(true);

        状态 = 0;
    }
    //修改当前角色
    public void 下一位主角()
    {
        // Cycles 0→1→2→0; a value outside 0..2 stays as it is.
        if (当前角色 == 0)
        {
            当前角色 = 1;
        }
        else if (当前角色 == 1)
        {
            当前角色 = 2;
        }
        else if (当前角色 == 2)
        {
            当前角色 = 0;
        }


    }
    //移动浮漂
    public void 移动浮标(int i)
    {
        //
        if (i == 0)
        {
            // Marker slots lie about 117 apart on x at y −409; DOLocalMove tweens there over 1
            // second, and any i outside 0..2 leaves it still.
            标.transform.DOLocalMove(new Vector3(-467, -409), 1);
        }
        if (i == 1)
        {
            标.transform.DOLocalMove(new Vector3(-350, -409), 1);

        }
        if (i == 2)
        {
            标.transform.DOLocalMove(new Vector3(-234, -409), 1);
        }
    }
    //初始化棋盘
    public void 初始化棋盘()
    {
        初始化战斗(战斗1);
        初始化战斗(战斗2);
        初始化战斗(战斗3);
        初始化战斗(战斗4);
        初始化战斗(战斗5);
        初始化战斗(战斗6);
        初始化战斗(战斗7);
        初始化战斗(战斗8);
        初始化战斗(战斗9);
    }

    /// <summary>
    /// Per cell, Random.Range(0, 10000) below 乘几率 gives multiplier 2 with a value in 0..随机乘攻击−1,
    /// otherwise multiplier 1 with a value in 0..随机攻击−1 (0 or 1 when 随机攻击 is 2); every cell's 值 is
    /// then shown.
    /// </summary>
    public void 初始化战斗(GameObject[] 战斗s)
    {
        int a = 1;
        for (int i = 0; i < 战斗s.Length; i++)
        {
            a = 1;
            if (UnityEngine.Random.Range(0, 10000) < 攻击[当前角色].乘几率)
            {
                a = 2;
                战斗s[i].GetComponent<kuaiS>().设置值(a, UnityEngine.Random.Range(0, 攻击[当前角色].随机乘攻击));
            }
            else
            {
                //产生浮动随机值
                战斗s[i].GetComponent<kuaiS>().设置值(a, UnityEngine.Random.Range(0, 攻击[当前角色].随机攻击));
            }
            战斗s[i].transform.Find("值").gameObject.SetActive(true);
        }
    }
    void 删除盘()
    {
        Destroy(操作底盘);
    }
    //按键类
    //开始点击
    public void 点击开始()
    {
    }
    //停止点击
    public void 点击结束()
    {
    }
    //经过
    public void 经过()
    {
    }

    //控制
    public void 操控()
    {
    }



    public void 切换女孩()
    {

    }

    public void 切换魅魔()
    {

    }
    public void 返回()
    {
        // Looks up gm again and reports whether the battle was won and the total damage taken.
        GameObject.Find("GM").GetComponent<gm>().切换回场(是否胜利, 受到伤害);
    }

}
