using DG.Tweening;
using UnityEngine;

/// <summary>
/// The monster's attack phase. Its children are the live attacks; monster and fightSystem wait
/// until there are none.
/// </summary>
public class SkillSystem : MonoBehaviour
{
    public fightSystem 战斗;
    public int 难度;
    // Attack prefabs. Each one's own position is where it starts from, relative to the aimed point,
    // and its clip strikes and removes it.
    public GameObject[] 攻击;
    public float 间隔;
    public float 预警;

    bool 释放中;
    int 剩余;
    float 上一次;

    /// <summary>
    /// A round of attacks, 2 + 难度 of them, one every 间隔 seconds, the first at once.
    /// </summary>
    public void 释放怪物技能()
    {
        释放中 = true;
        剩余 = 2 + 难度;
        上一次 = Time.time - 间隔;
    }

    void FixedUpdate()
    {
        if (!释放中)
        {
            return;
        }
        if (剩余 > 0)
        {
            if (Time.time - 上一次 >= 间隔)
            {
                上一次 = Time.time;
                剩余--;
                出招();
            }
        }
        else if (transform.childCount == 0)
        {
            // Every attack is gone and none hit (a hit stops the round).
            释放中 = false;
            战斗.战斗结束();
        }
    }

    /// <summary>
    /// One attack aimed at where the small soul is now; it reaches that point after 预警 seconds.
    /// </summary>
    void 出招()
    {
        Vector3 目标 = 战斗.小魂.transform.position;
        GameObject q = Instantiate(攻击[Random.Range(0, 攻击.Length)]);
        Vector3 起点 = q.transform.localPosition;
        q.transform.parent = transform;
        q.transform.localScale = new Vector3(1, 1, 1);
        q.transform.position = 目标;
        q.transform.localPosition += 起点;
        q.transform.DOMove(目标, 预警);
    }

    /// <summary>
    /// Ends the round at once: no more attacks, the live ones removed, and no 战斗结束.
    /// </summary>
    public void 停止攻击()
    {
        释放中 = false;
        剩余 = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }
}
