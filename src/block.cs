using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One tile of a row: its event kind and values. 刷新 writes them to the tile's texts. Once
/// 开始退出 is set and Time.time reaches 延时退出, the tile leaves (it is hidden).
/// </summary>
public class block : MonoBehaviour
{
    public int 类型;
    public int 攻击;
    public int 血量;
    public Vector2 奖励;
    public int 阶级;
    public string 名字;
    public int 怪物种类;
    public int 怪物类别;
    public int 等级;

    public bool 开始退出;
    public float 延时退出;

    void Update()
    {
        if (开始退出 && Time.time >= 延时退出)
        {
            开始退出 = false;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The tile's texts. gm destroys the ones a kind does not show, so each is looked up.
    /// </summary>
    public void 刷新()
    {
        写(transform.Find("攻击"), 攻击.ToString());
        写(transform.Find("血量"), 血量.ToString());
        写(transform.Find("名称"), 名字);
    }

    void 写(Transform t, string s)
    {
        if (t != null && t.GetComponent<Text>() != null)
        {
            t.GetComponent<Text>().text = s;
        }
    }

    public bool 是否出现()
    {
        return gameObject.activeSelf;
    }
}
