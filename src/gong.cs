/*
 * Relays parameterless calls to the fight system, the sound manager and two animators, and can
 * destroy its own object; it keeps no state beyond its three public references.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class gong : MonoBehaviour

{
public fightSystem 战斗;
public GameObject 下UI;
public GameObject 人物;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 打开怪物死亡()
    {
    战斗.怪物死亡();
    }

    public void 返回()
    {
   战斗.返回主界面();
    }


    public void 关门音效()
    {
SoundManager.Instance.PlayEffect(SoundName.关门, 1f);
    }

    public void 下UI出现()
    {
        // Both Play calls restart their state at normalized time 0 on layer 0, so calling again
        // replays from the start.
        下UI.GetComponent<Animator>().Play("按钮出现", 0, 0);
        人物.GetComponent<Animator>().Play("人物出", 0, 0);
    }

    public void 下UI消失()
    {
        下UI.GetComponent<Animator>().Play("按钮消失", 0, 0);

    }

    public void 删除自己()
    {
        Destroy(gameObject);
    }
}
