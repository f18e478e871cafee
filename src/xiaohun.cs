/*
 * Moves a soul along a quadratic Bezier path, one point per FixedUpdate; 出现 or 返 must build that
 * path first. A path run in state 0 ends in state 9 and notifies the fight system, after which a
 * 2D trigger hit moves it to 10 and reports an attack. A path run in state 1 ends in state 2,
 * which on the next step spawns a spread effect for 当前角色, reports 死活 back and destroys the soul.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class xiaohun : MonoBehaviour
{
    public fightSystem 战斗;
    public int 当前角色 ;
    Vector3 [] 节点;
    int 当前位置;
    public int 状态;
    public Vector3 目标位置;

    public bool 死活;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void FixedUpdate()
    {
        if (状态==0)
        {
            transform.position = 节点[当前位置];
            当前位置++;
            // The check comes after the increment, so the last point is shown before the state
            // changes.
            if (当前位置> 节点.Length-1)
            {
                状态 = 9;
                战斗.小魂到达();
                SoundManager.Instance.PlayEffect(SoundName.魂增, 1f);
            }
        
        }

        if (状态==1)
        {
            transform.position = 节点[当前位置];
            当前位置++;
            if (当前位置 > 节点.Length - 1)
            {
                状态 = 2;
                SoundManager.Instance.PlayEffect(SoundName.魂反, 1f);

            }
        }

        if (状态==2)
        {
            GameObject 扩散魂 = GameObject.Instantiate(战斗.扩散[当前角色]);
            扩散魂.transform.parent= 战斗.transform;
            扩散魂.transform.localScale = new Vector3(1, 1, 1);
            扩散魂.transform.position = gameObject.transform.position;
            // Destroy only takes effect after this frame, so the spawn and the report both run
            // first.
            战斗.魂魄返回(死活);
            Destroy(gameObject);
        }
        

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (状态==9)
        {
            状态 = 10;
            战斗.被攻击();
            

        }
    }

    public void 返()
    {
        当前位置 = 0;
        // The control point's x is -3 or 3 at random, because integer Random.Range excludes the
        // upper bound 2.
        节点 = GetBeizerList(transform.position, new Vector3(Random.Range(0,2)==0?-3:3, transform.position.y - 2), 目标位置, 45);
    }
    public void 出现()
    {
        当前位置 = 0;
        节点 = GetBeizerList(transform.position, new Vector3(0,transform.position.y+3.5f), 目标位置, 60);
    }

    public static Vector3[] GetBeizerList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
    {
        Vector3[] path = new Vector3[segmentNum];
        for (int i = 1; i <= segmentNum; i++)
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
