/*
 * Drives one card through states handled in FixedUpdate: 0 flies along a precomputed Bezier path
 * to its slot, 1 sways between two heights with DOTween, 2 follows the pointer, and 3 means
 * played. A child kaCao forwards pointer presses to 开始点击 and 结束点击. Releasing the card inside the
 * drop area while 战斗.状态 is 9 hands the card type to the fight system, and the unplayed cards among
 * the parent's first three children are destroyed a second later.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class kapai : MonoBehaviour
{
   
    public int 类型;
    public int 卡牌类型;
    public Vector3 卡牌位置;
    public Vector3 [] 节点;
    public int 节点数;
    public GameObject 标志;
    public fightSystem 战斗;
    public Vector3 中间点;
    public int 状态;
    int 当前位置;
    // 0是飞行，1是摇摆，2是跟随，3是打出
    public Vector2 摇荡点;
    public float 保留X;

    public float 摇荡速度;
    public bool 切换;
    float 下一次切换;
    public float 切换时间;

    public bool 变小消失;

    float 消失;


    float 上一次播放音效;
    // Start is called before the first frame update
    void Start()
    {
        // Computed once in Start; t begins at 1/节点数, so the first stored point is already one step
        // past the marker.
        节点 = kapai.GetBeizerList(标志.transform.localPosition, 中间点, 卡牌位置, 节点数);
        当前位置 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void FixedUpdate()
    {
        if (状态 == 0)
        {
            transform.localPosition = 节点[当前位置];
            当前位置++;
            if (当前位置>=节点.Length)
            {
                状态 = 1;
            }
        }

        if (状态 == 1)
        {
            // Swaying alternates between local y targets 摇荡点.x and 摇荡点.y at fixed x 保留X, starting
            // each move once 切换时间 seconds have passed. A target more than 120 units away takes a
            // fifth of 摇荡速度, so 2 becomes 0.4 s.
            if (切换 && Time.time-下一次切换>切换时间) {
float 度= Vector3.Distance(new Vector2(保留X, 摇荡点.x), transform.localPosition);
                下一次切换 = Time.time;
                切换 = false;
                transform.DOLocalMove(new Vector2(保留X, 摇荡点.x),摇荡速度*(度>120?0.2f:1 ), false);
            }
            if (!切换 && Time.time - 下一次切换 > 切换时间)
            {
                float 度 = Vector3.Distance(new Vector2(保留X, 摇荡点.y), transform.localPosition);

                切换 = true;
                下一次切换 = Time.time;
                transform.DOLocalMove(new Vector2(保留X, 摇荡点.y), 摇荡速度 * (度 > 120 ? 0.2f : 1), false);
            }
        }
        else if (状态 == 2)
        {
            // Pointer offset from screen centre is scaled by canvas size over screen size. With a
            // 1080-wide screen and a 1920-wide canvas, pointer x 1080 gives 540 * 1920 / 1080 =
            // 960.
            Vector2 窗口大小 = transform.parent.transform.parent.transform.parent.GetComponent<RectTransform>().sizeDelta;
            //获取窗口大小
            Vector2 鼠标位置 = Input.mousePosition;
            Vector2 临时位置;
            //鼠标位置从1920变0，对应于unity的-960变960，比率=1920/2
            临时位置.x = 鼠标位置.x - Screen.width / 2;
            //鼠标位置从1080变0，对应于unity的-540变540，比率=1080/2;
            临时位置.y = 鼠标位置.y - Screen.height / 2;

            Vector2 对应位置;
            //窗口大小和手机分辨率大小的比例
            对应位置.x = 临时位置.x * (窗口大小.x / Screen.width);
            //窗口大小和手机分辨率大小的比例
            对应位置.y = 临时位置.y * (窗口大小.y / Screen.height);
            // Moves at most 30 units per fixed step toward the pointer, and the select sound plays
            // at most once per half second.
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, 对应位置, 30);
            if (Time.time-上一次播放音效>0.5f)
            {
                上一次播放音效 = Time.time;
                SoundManager.Instance.PlayEffect(SoundName.卡牌选中2, 1f);
            }
        }

        if (变小消失)
        {
            if (Time.time-消失>1)
            {
                Destroy(gameObject);
            }
        }

    
    }

    public void 开始点击()
    {
        // DOPause halts the sway tween so it does not fight the pointer following.
        if (状态!=2)
        {
            transform.DOPause();
            状态 = 2;
        }

    }
    public void 结束点击()
    {
        Vector2 窗口大小= transform.parent.transform.parent.transform.parent.GetComponent<RectTransform>().sizeDelta;
        //获取窗口大小
        Vector2 鼠标位置 = Input.mousePosition;
        Vector2 临时位置;
        //鼠标位置从1920变0，对应于unity的-960变960，比率=1920/2
        临时位置.x =鼠标位置.x-Screen.width/2;
        //鼠标位置从1080变0，对应于unity的-540变540，比率=1080/2;
        临时位置.y = 鼠标位置.y - Screen.height / 2;

        Vector2 对应位置;
        //窗口大小和手机分辨率大小的比例
        对应位置.x = 临时位置.x* (窗口大小.x/ Screen.width);
        //窗口大小和手机分辨率大小的比例
        对应位置.y = 临时位置.y * (窗口大小.y / Screen.height);

        // The drop box is x in (-140, 140) and y in (-620, -340); on success the fight system's 状态
        // becomes 1 and it receives this card's type.
        if (对应位置.x>-140&&对应位置.x<140&&对应位置.y<-340&&对应位置.y>-620&&战斗.状态==9)
        {
            状态 = 3;
            战斗.状态 = 1;
            战斗.当前卡牌类型 = 卡牌类型;
            // 状态 is set to 3 first so that 删除 skips this card instead of marking it to vanish.
            删除();
            transform.DOLocalMove(new Vector2(0, -560), 1.3f, false);
        }
        else
        {
            下一次切换 = 0;
            状态 = 1;
        }

     
    }


    void 删除()
    {
   
        // Expects a kapai on each of the parent's first three children; every one not in state 3
        // gets its timer stamped, so its FixedUpdate destroys it after a second.
        if (transform.gameObject.transform.parent.transform.GetChild(0).GetComponent<kapai>().状态!=3)
        {
            transform.gameObject.transform.parent.transform.GetChild(0).GetComponent<kapai>().消失 = Time.time;
            transform.gameObject.transform.parent.transform.GetChild(0).GetComponent<kapai>().变小消失 = true;
        }
        if (transform.gameObject.transform.parent.transform.GetChild(1).GetComponent<kapai>().状态 != 3)
        {
            transform.gameObject.transform.parent.transform.GetChild(1).GetComponent<kapai>().消失 = Time.time;
            transform.gameObject.transform.parent.transform.GetChild(1).GetComponent<kapai>().变小消失 = true;
        }
        if (transform.gameObject.transform.parent.transform.GetChild(2).GetComponent<kapai>().状态 != 3)
        {
            transform.gameObject.transform.parent.transform.GetChild(2).GetComponent<kapai>().消失 = Time.time;
            transform.gameObject.transform.parent.transform.GetChild(2).GetComponent<kapai>().变小消失 = true;
        }
    }
   
    public static Vector3[] GetBeizerList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
    {
        Vector3[] path = new Vector3[segmentNum];
        for (int i = 1; i<= segmentNum; i++)
        {
            //根据阶数求出第i个点位置
            Vector3 pixel = CalculateQuadraticBezierPoint(i / (float)segmentNum, startPoint, controlPoint, endPoint);
            path[i - 1] = pixel;//添加到数组中
        }
        return path;
    }

    /// <summary>
    /// 根据公式求时间t这一刻的的贝塞尔曲线的点
    /// </summary>
    private static Vector3 CalculateQuadraticBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2)
    {
        float u = 1 - t;
        float tt = t * t;
        //最终的位置 = u平方乘P0 加上2乘u乘t乘p1 加上 t平方乘p2
        return u * u * p0 + 2 * u * t * p1 + tt * p2;
    }
}
