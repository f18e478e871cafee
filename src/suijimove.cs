/*
 * Moves a spawned fire in a fixed random direction at a random speed on every fixed step and
 * destroys it when its lifetime runs out. hunpo's trigger reads 种类 and 类型 and can cut the
 * remaining lifetime short.
 */
using UnityEngine;

public class suijimove : MonoBehaviour
{
    private Vector3 方向;
    private float 速度;
    public float 最大速度;
    public float 最小速度;
    public float 开始;
    public bool 类型;
    private float 初始sc;
    private float 初始st;
    public float 时间;

    public ParticleSystem[] part;
    public int 种类;

    // Start is called before the first frame update
    void Start()
    {
        if (!类型)
        {
            // Fires without 类型 move in any direction within the unit square and cache child
            // particle systems 6 and 7 for recoloring, so part needs at least two slots.
            方向 = new Vector2(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));

            part[0] = this.transform.Find("6").gameObject.GetComponent<ParticleSystem>();
            part[1] = this.transform.Find("7").gameObject.GetComponent<ParticleSystem>();
        }
        else
        {
            // 类型 fires drift only sideways and record their starting size and trail width for
            // shrinking.
            方向 = new Vector2(UnityEngine.Random.Range(-1f, 1f), 0);
            初始sc = transform.localScale.x;
            初始st = transform.Find("Trail").GetComponent<TrailRenderer>().startWidth;
        }

        // Lifetime in seconds: 18 for 类型 fires and 10 for the others.
        时间 = 类型 ? 18 : 10;
        速度 = UnityEngine.Random.Range(最小速度, 最大速度);
        开始 = Time.time;

    }


    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {


        if (Time.time - 开始 > 时间)
        {
            Destroy(this.gameObject);
        }

        // The move is applied per fixed step and is not scaled by time.
        transform.localPosition += 方向 * 速度;


        if (类型)
        {
            // Scale and trail widths lose 10% of their starting values per second, so a 类型 fire
            // reaches zero after about 10 seconds, well within its 18-second lifetime.
            if (gameObject.transform.localScale.x > 0)
            {
                gameObject.transform.localScale -= new Vector3(初始sc * (0.1f * Time.deltaTime), 初始sc * (0.1f * Time.deltaTime));
                transform.Find("Trail").GetComponent<TrailRenderer>().startWidth -= 初始st * (0.1f * Time.deltaTime);
                transform.Find("Trail (2)").GetComponent<TrailRenderer>().startWidth -= 初始st * (0.1f * Time.deltaTime);
            }
            else
            {
                Destroy(this.gameObject);
            }
        }

    }

    /// <summary>
    /// Called by hunpo on a damaging hit; only fires without 类型 have their particle colors changed.
    /// </summary>
    public void 更改颜色()
    {
        if (!类型)
        {
            var mains = part[0].main;
            mains.startColor = new ParticleSystem.MinMaxGradient(new Color(45f / 255, 106f / 255, 1, 1));

            mains = part[1].main;
            mains.startColor = new ParticleSystem.MinMaxGradient(new Color(45f / 255, 106f / 255, 1, 1));
        }

    }
}
