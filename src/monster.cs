/*
 * Holds a monster's level, health and attack, and applies damage in two phases. 造成伤害 accumulates
 * pending damage in 受害量 and shows the lowered bar at once. FixedUpdate commits that damage only
 * when the fight system's skill container has no children. A commit clamps health at zero, eases
 * 回溯 after the bar over two seconds, and sets the fight system's 状态 to 5 on death with a death
 * line, or to 20 otherwise.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class monster : MonoBehaviour
{
    public int 等级;
    public bool 是否boss;
    public int 血量;
    public int 攻击;
    public int 受害量;
    public bool 受害;
    public int 总血量;
    public fightSystem 战斗;
    public GameObject 伤害显示;
    public GameObject 伤害;
    public GameObject 怪物说话;
    public Slider 血条;
    public Slider 回溯;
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
        if (受害 && 战斗.技能.transform.childCount == 0)
        {
            受害 = false;
            伤害显示.GetComponent<Text>().text = 受害量.ToString();
            伤害.GetComponent<Animator>().Play("怪物大受伤", 0, 0);
            血量 -= 受害量;
            if (血量<0)
            {
                血量 = 0;
            }
            血条.value =(float)血量/ 总血量;
            回溯.DOValue(血条.value, 2f);
            if (血量==0)
            {
                
                怪物说话.GetComponent<Animator>().Play("怪物大说话", 0, 0);
                if (!是否boss)
                {
                    怪物说话.transform.Find("1").gameObject.GetComponent<Text>().text = 战斗.GM.信息设置.获取怪物随机死亡();
                }
                if (是否boss)
                {
                    怪物说话.transform.Find("1").gameObject.GetComponent<Text>().text = 战斗.GM.信息设置.获取boss随机死亡();
                }
                战斗.状态 = 5;
                   
            }
            else
            {
                 战斗.状态 = 20;
                受害量 = 0;
                //动画播放
                战斗.怪物S.gameObject.GetComponent<Animator>().Play("怪物受击", 0, 0);
                SoundManager.Instance.PlayEffect(SoundName.陷阱, 1f);
            }
            
        }
    }

    public void 怪物随机说话()
    {
        // No taunt while 状态 is 5 or 12, so the death line shown at 5 is not overwritten.
        if (战斗.状态==5|| 战斗.状态 == 12)
        {
            return;
        }
        怪物说话.GetComponent<Animator>().Play("怪物小说话", 0, 0);
        if (!是否boss)
        {
            怪物说话.transform.Find("1").gameObject.GetComponent<Text>().text = 战斗.GM.信息设置.获取怪物随机口臭();
        }
        if (是否boss)
        {
            怪物说话.transform.Find("1").gameObject.GetComponent<Text>().text = 战斗.GM.信息设置.获取boss随机口臭();
        }
    }
    public void 造成伤害(int 值)
    {
        受害 = true;
        受害量 += 值;
        // The bar previews health minus all pending damage: 100 of 200 health with 30 pending
        // shows 0.35.
        血条.value = (float)(血量-受害量) / 总血量;
        伤害显示.GetComponent<Text>().text = 值.ToString();
        伤害.GetComponent<Animator>().Play("怪物小受伤", 0, 0);
        SoundManager.Instance.PlayEffect(SoundName.攻击, 1f);
    }

    public void 大受伤完成()
    {
       
    }

    public  void 设置属性(int 等,int 血,int 攻)
    {
        攻击 = 攻;
        等级 = 等;
        血量 = 血;
        总血量 = 血量;
        // Both sliders reset to full because 总血量 now equals 血量.
        血条.value = 1;
        回溯.value = 1;
        
    }
}
