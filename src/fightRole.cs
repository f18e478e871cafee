/*
 * Moves a fighting piece through a small state machine driven by FixedUpdate, and pauses while
 * 战斗.状态 is 5 or 6. 初始化 must run before the first step in 状态 0, since it builds the entry curve 节点
 * that 状态 0 walks one point per fixed step. In 状态 1 the piece tweens toward 移动位置, rate-limited by
 * 间隔时间. When 状态 becomes 2, a return curve to the monster is built, walked in 状态 3, and on arrival
 * 状态 4 calls 战斗.打开破镜().
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class fightRole : MonoBehaviour
{
    public int 攻击力;
    public int 类型;
    public int 状态;
    /// <summary>
    /// Index into 节点 for the curve-following states; 状态 2 resets it to 0 before the return curve.
    /// </summary>
    int 当前位置;

    public int 列; //左右
    public int 排; //上下
    Vector3[] 节点;
    public Vector3 目标位置, 移动位置, 指标, 上一节点;
    public fightSystem 战斗;
    public float 速度;
    public float 上一次移动, 间隔时间;
    public bool 移动中;
    float 延迟打开拖尾;
    bool 拖尾打开;
    public int 方向;//0=下 , 1=上,2=右，3=left
    void Start()
    {
    }
    public void 初始化()
    {
        节点 = GetBeizerList(指标, new Vector3(-4, 0), 目标位置, 60);
        this.transform.Find("1").transform.localPosition = new Vector3(0, 0);
        移动位置 = 目标位置;
        同步();
    }
    void Update()
    {
    }
    void FixedUpdate()
    {
        if (战斗.状态 == 5 || 战斗.状态 == 6)
        {
            return;
        }
        //起始
        if (状态 == 0)
        {
            this.transform.position = 节点[当前位置];
            当前位置++;
            if (当前位置 >= 节点.Length)
            {
                状态 = 1;
                拖尾打开 = true;
                延迟打开拖尾 = Time.time;
                SoundManager.Instance.PlayEffect(SoundName.金币获得, 1f);
            }
        }
        //正常
        if (状态 == 1)
        {
            // A new DOMove starts only if the piece is off target and the cooldown checked by 可否行动
            // has passed.
            if (Vector3.Distance(this.transform.position, 移动位置) > 0.02f)
            {
                if (Time.time - 上一次移动 > 间隔时间)
                {
                    上一次移动 = Time.time;
                    this.transform.DOMove(移动位置, 速度);
                }
            }
            if (拖尾打开 && Time.time - 延迟打开拖尾 > 1)
            {
                拖尾打开 = false;
                // A time of 9999 keeps the whole trail visible. This happens one second after
                // arrival, so the entry flight leaves no long trail.
                this.transform.Find("2").GetComponent<TrailRenderer>().time = 9999;
                this.transform.Find("2").GetComponent<TrailRenderer>().widthMultiplier = 1;
            }
        }//等待
        if (状态 == 2)
        {
            当前位置 = 0;
            //返程
            Vector2 控制点 = this.transform.position - (上一节点 - 移动位置) * 7 + 方向值();
            节点 = GetBeizerList(上一节点, 控制点, 战斗.怪物.transform.Find("怪物").transform.position, 60);
            状态 = 3;
            this.transform.Find("2").GetComponent<TrailRenderer>().time = 0.5f;
            this.transform.Find("2").GetComponent<TrailRenderer>().widthMultiplier = 2;
            SoundManager.Instance.PlayEffect(SoundName.格子完结, 1f);
        }//返回中
        if (状态 == 3)
        {
            this.transform.position = 节点[当前位置];
            当前位置++;
            if (当前位置 >= 节点.Length)
            {
                状态 = 4;
                战斗.打开破镜();
                SoundManager.Instance.PlayEffect(SoundName.战魂到达, 1f);
            }
        }//结束
    }
    Vector3 方向值()
    {
        switch (方向)
        {
            case 0:
                // A push is given only when the piece sits on the matching half of the grid. For
                // example, 方向 0 with 排 3 gives (0,-1), but with 排 7 it falls through to zero.
                if (排 <= 5) { return new Vector3(0, -1); }
                break;
            case 1:
                if (排 > 5) { return new Vector3(0, 1); }
                break;
            case 2:
                if (列 <= 5) { return new Vector3(1, 0); }
                break;
            case 3:
                if (列 > 5) { return new Vector3(-1, 0); }
                break;
        }
        return new Vector3(0, 0);
    }
    //冷却完毕，可以移动
    public bool 可否行动()
    {
        if (Time.time - 上一次移动 < 间隔时间)
        {
            return false;
        }
        return true;
    }
    public void 增加攻击力(GameObject 对象)
    {
        if (对象.GetComponent<kuaiS>().类型 == 1)
        {
            SoundManager.Instance.PlayEffect(SoundName.增加, 1f);
            攻击力 += (int)对象.GetComponent<kuaiS>().值;
            同步();
        }
        if (对象.GetComponent<kuaiS>().类型 == 2)
        {
            SoundManager.Instance.PlayEffect(SoundName.乘积, 1f);
            // The value is read as a percentage and the result is truncated by the int cast. For
            // example, 攻击力 10 with 值 50 gives 10 * 1.5 = 15.
            攻击力 = (int)(攻击力 * (1d + 对象.GetComponent<kuaiS>().值 / 100f));
            同步();
        }
    }

    public void 空()
    {
        SoundManager.Instance.PlayEffect(SoundName.划过, 1f);
    }
    public void 同步()
    {
        this.transform.Find("1").Find("1").GetComponent<Text>().text = 攻击力 + "";
    }
    public static Vector3[] GetBeizerList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
    {
        Vector3[] path = new Vector3[segmentNum];

        // t runs from 1/n to 1, so the start point is skipped and the last entry equals endPoint.
        // With 60 segments a flight takes 60 fixed steps.
        for (int i = 1; i <= segmentNum; i++)
        {
            //按照参数方程求解（微积分），传入三个点（起始点，控制点，终点）和一个t值(当前点),返回的对应的贝赛尔点坐标。
            Vector3 pixel = CalculateQuadraticBezierPoint(i / (float)segmentNum, startPoint, controlPoint, endPoint);

            path[i - 1] = pixel;
        }
        //注意：这里实际需要的贝塞尔点坐标是不包括开始点（起始点）的
        return path;
    }
    //根据参数方程计算贝塞尔点坐标，传入三个点（起始点，控制点，终点）和一个t值
    static Vector3 CalculateQuadraticBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2)
    {
        float u = 1 - t;
        float tt = t * t;
        // The quadratic form (1-t)²p0 + 2(1-t)t·p1 + t²p2 with a single control point.
        return u * u * p0 + 2 * u * t * p1 + tt * p2;
    }
}
