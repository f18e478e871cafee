/*
 * Shop item row that holds one item's price, tier, name, kind and value, displays them, and passes
 * purchases to gm.购买道具 together with its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopEntry : MonoBehaviour
{
    public int 金额;
    public int 等级;
    public string 名称;
    public int 类型;
    public int 值;

    public gm _gm;



    // Start is called before the first frame update
    void Start()
    {
        // The child button 购买 is wired up in Start, so every row needs that child.
        this.transform.Find("购买").GetComponent<Button>().onClick.AddListener(delegate () {
                                                                                         购买();
        });
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void 购买()
    {
        // Items with 类型 1 or higher fail silently 30% of the time: Range(0,100) yields 0 to 99,
        // and the values 0 to 29 return early.
        if (类型 >= 1 && UnityEngine.Random.Range(0, 100) <30)
        {
            return;
        }



        _gm.购买道具(类型, 名称, 等级, 金额, 值, this.gameObject);
    }
    public void 广告购买()
    {
        // Reward path for an ad: the item is free and its value is tripled.
        _gm.购买道具(类型, 名称, 等级, 0 , 值 * 3, this.gameObject);
    }
    public void 直接购买()
    {
        _gm.购买道具(类型, 名称, 等级, 金额, 值, this.gameObject);
    }
    public void 观看广告()
    {
        // The row's GameObject name must parse as an integer, and that integer is stored in
        // gm.商品备份 before the video plays.
        GameObject.Find("GM").GetComponent<gm>().商品备份 =int.Parse(this.gameObject.name);
        vidoeScenes.类型 = 1;
        if (GameObject.Find("不可销毁").GetComponent<vidoeScenes>().isReady())
        {
            GameObject.Find("不可销毁").GetComponent<vidoeScenes>().showVideo();
        }
    }
    public void 同步()
    {
        string dengji = "下品";

        // Tiers 0, 1 and 2 each get a label and a color; any other 等级 keeps the 下品 label and the
        // current color.
        if (等级 == 0)
        {
            dengji = "下品";
            this.transform.Find("名").GetComponent<Text>().color = new Color(46f / 255, 207f / 255, 253f / 255);
        }
        if (等级 == 1)
        {
            dengji = "中品";
            this.transform.Find("名").GetComponent<Text>().color = new Color(253f / 255, 225f / 255, 46f / 255);
        }
        if (等级 == 2)
        {
            dengji = "上品";
            this.transform.Find("名").GetComponent<Text>().color = new Color(255f / 255, 86f / 255, 86f / 255);

        }
        this.transform.Find("名").GetComponent<Text>().text = dengji + 名称;
        this.transform.Find("消耗").GetComponent<Text>().text = 金额.ToString() + "金";

    }
}
