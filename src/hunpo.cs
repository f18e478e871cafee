/*
 * Drives a soul object that falls while the player steers it sideways with the mouse, meeting
 * spawned fires that carry suijimove. 状态 moves from 0 to 1 to 2: 初始化 holds it weightless at 0,
 * 开始归魂 starts the run at 1, and 开始退场 ends it at 2, after which a five-second timer reports 血量 to
 * gm.死亡 and reloads the scene. During state 1 FixedUpdate spawns fires at 归魂点's height with upper
 * interval bounds that shrink every second, and OnTriggerEnter2D changes 血量 and rescales the trail
 * and effects to match. The popup methods toggle 弹窗, which blocks steering while the confirm
 * dialog is shown.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;



public class hunpo : MonoBehaviour
{
    //魂斩判设定
    //0待出发 1魂归中  2回归肉体
    public int 血量;
    public float 大小;
    public GameObject 拖尾1;
    public GameObject 拖尾2;
    public GameObject 相机;
    public GameObject 副相机;
    public GameObject 归魂点;
    public GameObject 鬼火;
    public GameObject 人火;
    public GameObject 小火;
    public GameObject[] 星碎;
    public GameObject[] 背景鬼火;
    public float 发射间隔;
    public float 最大间隔;
    public float 最小间隔;
    /// <summary>
    /// Time.time of the last fire spawn; together with 发射间隔 it gates spawning in FixedUpdate.
    /// </summary>
    private float 上一次发射;
    private float 上一次增值;
    /// <summary>
    /// Current upper bound for the random spawn interval; it starts at 最大间隔 and shrinks once per
    /// second during state 1.
    /// </summary>
    private float 折中间隔;
    public float 星火间隔;
    public float 星火最大间隔;
    public float 星火最小间隔;
    private float 上一次星火;
    private float 上一次星火增值;
    private float 星火折中间隔;
    public float 坐标定位;
    public int 比例;
    public int 状态;

    public GameObject 确定取消;
    public GameObject 退场;
    /// <summary>
    /// Time.time at which the current timer started, either the run timer or the five-second exit
    /// timer.
    /// </summary>
    private float 开始魂归;
    public float 魂归时间;
    public float 确定时间;
    private float 保留力;
    /// <summary>
    /// True while the confirm popup is open; 操控 returns early while it is set.
    /// </summary>
    private bool 弹窗;



    void Start()
    {
        初始化();
    }
    public void 初始化()
    {
        // 魂归时间 is twice 确定时间, capped at 225 seconds: 50 gives 100 and 200 gives 225. A 确定时间 of 1
        // or less also gives 225.
        if(确定时间>1)
        {
            魂归时间 = 确定时间 * 2;     
            if (魂归时间 > 225)
            {
                魂归时间 = 225;
            }
        }
        else
        {
            魂归时间 = 225;
        }
   
        状态 = 0;
        血量 = 100;
        大小 = 1;
        拖尾1.GetComponent<TrailRenderer>().startWidth = 大小;
        拖尾2.GetComponent<TrailRenderer>().startWidth = 大小;
        相机 = GameObject.Find("GM").transform.Find("Camera").gameObject;
        副相机.SetActive(true);
        // Both upper interval bounds start at their maximum and are narrowed each second in
        // FixedUpdate.
        折中间隔 = 最大间隔;
        星火折中间隔 = 星火最大间隔;
        // The run timer starts here, and 开始归魂 does not reset it, so time spent waiting in state 0
        // also counts against 魂归时间.
        开始魂归 = Time.time;
        // Saved so 开始归魂 can restore the gravity that state 0 forces to zero on every fixed step.
        保留力=GetComponent<Rigidbody2D>().gravityScale;
        清空鬼火();
    }



    // Update is called once per frame
    void Update()
    {





    }

    private void FixedUpdate()
    {

        if (状态 == 0)
        {
            GetComponent<Rigidbody2D>().gravityScale = 0;
        }

        if (状态 == 1)
        {
            // When the run time is used up the exit begins; 开始退场 also resets the timer to five
            // seconds for state 2.
            if (Time.time - 开始魂归 > 魂归时间)
            {
                状态 = 2;
                开始退场();
            }


            // The sub camera follows the soul vertically, offset by 坐标定位.
            副相机.transform.localPosition = new Vector3(0, this.transform.localPosition.y + 坐标定位,  -10000);

            操控();

            if (Time.time - 上一次发射 > 发射间隔)
            {
                // 比例 is out of 10000: with 比例 = 2500, about one spawn in four is 鬼火 and the rest
                // are 人火.
                if (UnityEngine.Random.Range(0, 10000) < 比例)
                {
                    GameObject guihuo = GameObject.Instantiate(鬼火);
                    guihuo.transform.parent = this.transform.parent;

                    float suiji = UnityEngine.Random.Range(0.1f, 1f);
                    guihuo.transform.localScale = new Vector3(suiji, suiji);
                    guihuo.transform.position = new Vector3(UnityEngine.Random.Range(-2.7f, 2.7f), 归魂点.transform.position.y);
                }
                else
                {
                    GameObject guihuo = GameObject.Instantiate(人火);
                    guihuo.transform.parent = this.transform.parent;

                    float suiji = UnityEngine.Random.Range(0.1f, 1f);
                    guihuo.transform.localScale = new Vector3(suiji, suiji);
                    guihuo.transform.position = new Vector3(UnityEngine.Random.Range(-2.7f, 2.7f), 归魂点.transform.position.y);
                }

                上一次发射 = Time.time;

                // The next wait is drawn between 最小间隔 and the current upper bound 折中间隔.
                发射间隔 = UnityEngine.Random.Range(最小间隔, 折中间隔);
            }

            if (Time.time - 上一次增值 > 1)
            {
                // Each second the bound drops by a 120th of the range while it stays above 0.3.
                // With 最大间隔 2 and 最小间隔 0.8 it falls 0.01 per second and reaches 0.8 after 120
                // seconds.
                if (折中间隔 > 0.3)
                {
                    上一次增值 = Time.time;
                    折中间隔 -= (最大间隔 - 最小间隔) / 120f;

                }
            }

            if (Time.time - 上一次星火 > 星火间隔)
            {
                上一次星火 = Time.time;


                GameObject guihuo = GameObject.Instantiate(小火);
                guihuo.transform.parent = this.transform.parent;
                float suiji = UnityEngine.Random.Range(30f, 120f);
                guihuo.transform.localScale = new Vector3(suiji, suiji);
                guihuo.transform.position = new Vector3(UnityEngine.Random.Range(-2.7f, 2.7f), 归魂点.transform.position.y);
                // Trail width is linear in the spark's scale: 30 gives 0, 75 gives -0.25 and 120
                // gives -0.5.
                guihuo.transform.Find("Trail").GetComponent<TrailRenderer>().startWidth = ((suiji-30f)/ -90f)*0.5f;
                guihuo.transform.Find("Trail (2)").GetComponent<TrailRenderer>().startWidth = ((suiji - 30f) / -90f) * 0.5f;


                guihuo.GetComponent<Rigidbody2D>().gravityScale = UnityEngine.Random.Range(0.1f, 0.23f);
                星火间隔 = UnityEngine.Random.Range(星火最小间隔, 星火折中间隔);
            }

            if (Time.time - 上一次星火增值 > 1)
            {
                // While the spark bound stays above 2, each second also adds 0.1/60 to the soul's
                // gravity until it reaches 0.5. Starting from 0.3, that cap is reached after 120
                // increments.
                if (星火折中间隔 > 2)
                {
                    if (GetComponent<Rigidbody2D>().gravityScale < 0.5f)
                    {
                        GetComponent<Rigidbody2D>().gravityScale = GetComponent<Rigidbody2D>().gravityScale + 0.10f/60f;
                    }

                    上一次星火增值 = Time.time;
                    星火折中间隔 -= (星火最大间隔 - 星火最小间隔) / 120f;

                }
            }

            // The sixth background fire, which 打开鬼火 leaves off, appears once the spark bound falls
            // below 3.5.
            if (星火折中间隔 < 3.5 && !背景鬼火[5].activeInHierarchy)
            {
                背景鬼火[5].SetActive(true);
            }


        }

        if (状态 == 2)
        {
            if (Time.time - 开始魂归 > 魂归时间)
            {
                // After the five seconds set by 开始退场, the final 血量 is passed to gm.死亡 and the
                // active scene is reloaded.
                GameObject.Find("GM").GetComponent<gm>().死亡(血量);

                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }
            坐标定位+= 0.7f;

        }

    }

    /// <summary>
    /// The entering collider's suijimove decides the effect: 种类 1 costs 血量, 种类 2 restores it, and
    /// any other 种类 only triggers the resize at the end.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //撞击

        if (collision.GetComponent<suijimove>().种类 == 1)
        {
            // Fires with 类型 set pass through without any effect, and the resize below is skipped
            // too.
            if (collision.GetComponent<suijimove>().类型)
            {
                return;
            }


            collision.gameObject.GetComponent<suijimove>().更改颜色();

            // 血量 only drops while it is above 10, so it ends between 8 and 10. For example, 12
            // becomes 9, and later hits leave it unchanged.
            if (血量 > 10)
            {
                血量-=3;
            }

            GameObject kongqi = GameObject.Instantiate(星碎[0]);
            kongqi.transform.parent = collision.transform;
            kongqi.transform.localScale = collision.transform.localScale * 2;
            kongqi.transform.position = collision.transform.position;


            // At 10 or below the hit ends here, skipping both the shed spark and the resize of the
            // trail.
            if (血量 <= 10)
            {
                return;
            }

            GameObject guihuo = GameObject.Instantiate(小火);
            guihuo.transform.parent = this.transform.parent;
            float suiji = UnityEngine.Random.Range(50f, 120f);
            // The shed spark is scaled by the current 血量 fraction, so a scale of 100 at 血量 70
            // becomes 70.
            guihuo.transform.localScale = new Vector3(suiji, suiji)* (血量 / 100f);
            guihuo.transform.position = this.transform.position;
            guihuo.transform.Find("Trail").GetComponent<TrailRenderer>().startWidth = ((suiji - 50f) / -70f) * 0.5f*(血量 / 100f);
            guihuo.transform.Find("Trail (2)").GetComponent<TrailRenderer>().startWidth = ((suiji - 50f) / -70f) * 0.5f * (血量 / 100f);
            guihuo.GetComponent<Rigidbody2D>().gravityScale = UnityEngine.Random.Range(0.25f, 0.5f);
            SoundManager.Instance.PlayEffect(SoundName.魂消, 1f);
        }
        else if (collision.GetComponent<suijimove>().种类 == 2)
        {
            SoundManager.Instance.PlayEffect(SoundName.魂增, 1f);
            GameObject kongqi = GameObject.Instantiate(星碎[1]);
            kongqi.transform.parent = collision.transform;
            kongqi.transform.localScale = collision.transform.localScale * 5;
            kongqi.transform.position = collision.transform.position;


            // Resetting 开始 with 时间 set to 2 makes the fire's own FixedUpdate destroy it two
            // seconds after contact, while its visible children are hidden at once.
            collision.GetComponent<suijimove>().开始 = Time.time;
            collision.GetComponent<suijimove>().时间 = 2;

            collision.transform.Find("0").gameObject.SetActive(false);
            collision.transform.Find("1").gameObject.SetActive(false);
            collision.transform.Find("2").gameObject.SetActive(false);
            collision.transform.Find("3").gameObject.SetActive(false);
            collision.transform.Find("4").gameObject.SetActive(false);
            collision.transform.Find("5").gameObject.SetActive(false);

            // Each pickup adds 1, and 血量 stops at 150.
            if (血量 < 150)
            {
                血量+=1;
            }

        }

        // Trail widths and effect scales follow 血量 / 100, so 100 gives normal size and 150 gives
        // one and a half times.
        transform.Find("Trail").GetComponent<TrailRenderer>().startWidth =  (float)血量/100;
        transform.Find("Trail (2)").GetComponent<TrailRenderer>().startWidth = (float)血量 / 100;

        transform.Find("Sparks_Along (1)").localScale = new Vector3((float)血量 / 100, (float)血量 / 100);
        transform.Find("Stars_Along (1)").localScale = new Vector3((float)血量 / 100, (float)血量 / 100);
        transform.Find("Glow_Along (1)").localScale = new Vector3((float)血量 / 100, (float)血量 / 100);
        transform.Find("dian").localScale = new Vector3((float)血量 / 100, (float)血量 / 100);
        transform.Find("dian (1)").localScale = new Vector3((float)血量 / 100, (float)血量 / 100);

    }


    public void 操控()
    {
        if (弹窗)
        {
            return;
        }

        if (Input.GetMouseButton(0))
        {
            // While the left button is held, a new 0.6-second DOTween move toward the pointer's
            // world x starts on each fixed step, so the soul eases after the pointer instead of
            // snapping to it.
            transform.DOMoveX(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, 0.6f);
        }
    }



    public void 打开确定取消()
    {
        // Only steering stops; the run timer and spawning continue while the popup is open.
        弹窗 = true;

        确定取消.GetComponent<Animator>().Play("取消魂归出",0,0);
    }
    public void 开始退场()
    {
        状态 = 2;
        // In state 2, 魂归时间 becomes a five-second exit timer.
        魂归时间 = 5;
        开始魂归 = Time.time;
        退场.GetComponent<Animator>().Play("混归退场", 0, 0);
        // With the collider off, no further hits can change 血量 during the exit.
        this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
    }
    public void 关闭确定取消()
    {
        弹窗 = false;

        确定取消.GetComponent<Animator>().Play("取消魂归退", 0, 0);
    }


    public void 直接退场()
    {
        // Sets gm's 状态 to 0 before closing the popup and exiting early.
        GameObject.Find("GM").GetComponent<gm>().状态 = 0;
        弹窗 = false;
        关闭确定取消();
        开始退场();
    }
    public void 广告()
    {
        // Shows the interstitial if it is ready; otherwise gm's 延时加载广告 is passed to 时间处理器.开始携程
        // with 5.
        if (GameObject.Find("不可销毁").GetComponent<interstitialScenes>().isReady())
        {
            GameObject.Find("不可销毁").GetComponent<interstitialScenes>().showInterstitialAd();
        }
        else
        {
            GameObject.Find("GM").GetComponent<gm>().时间处理器.开始携程(GameObject.Find("GM").GetComponent<gm>().延时加载广告, 5);
        }
    }


    public void 继续()
    {
        弹窗 = false;

        关闭确定取消();
    }
    public void 广告回调()
    {
        关闭确定取消();
        开始退场();
        // This is set after 开始退场, so the value gm.死亡 receives five seconds later is 150, not the
        // 血量 earned.
        血量 = 150;
    }






    private void 清空鬼火()
    {
        // If the inspector leaves the array empty, it is filled from children 1 to 6 of 副相机, a
        // sibling of this object.
        if(背景鬼火.Length==0)
        {
            背景鬼火 = new GameObject[6];

            背景鬼火[0] = this.transform.parent.Find("副相机").transform.Find("1").gameObject;
            背景鬼火[1] = this.transform.parent.Find("副相机").transform.Find("2").gameObject;
            背景鬼火[2] = this.transform.parent.Find("副相机").transform.Find("3").gameObject;
            背景鬼火[3] = this.transform.parent.Find("副相机").transform.Find("4").gameObject;
            背景鬼火[4] = this.transform.parent.Find("副相机").transform.Find("5").gameObject;
            背景鬼火[5] = this.transform.parent.Find("副相机").transform.Find("6").gameObject;
        }
       

        // All six fires start hidden; 打开鬼火 shows five of them and FixedUpdate shows the sixth
        // later.
        背景鬼火[0].SetActive(false);
        背景鬼火[1].SetActive(false);
        背景鬼火[2].SetActive(false);
        背景鬼火[3].SetActive(false);
        背景鬼火[4].SetActive(false);
        背景鬼火[5].SetActive(false);
    }
    private void 打开鬼火()
    {
        背景鬼火[0].SetActive(true);
        背景鬼火[1].SetActive(true);
        背景鬼火[2].SetActive(true);
        背景鬼火[3].SetActive(true);
        背景鬼火[4].SetActive(true);
    }


    //魂归出来
    public void 开始归魂()
    {
        // Reached from hunkai.删除 through the 拖尾粒子 object. The saved gravity is restored so the
        // soul starts falling.
        状态 = 1;
        打开鬼火();
        GetComponent<Rigidbody2D>().gravityScale = 保留力;
    }


}
