using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skill effect whose animation events play a sound by type and delete the object.
/// </summary>
public class skillM : MonoBehaviour
{
    public int 类型;
// Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 删除()
    {
    Destroy(gameObject);
    }

    public void 音效()
    {
SoundManager.Instance.PlayEffect(获取音效名(), 1f);
    }

    public SoundName 获取音效名()
    {
        // Unknown types fall back to the attack sound.
        SoundName 名字=SoundName.攻击;
        switch(类型)
        {
case 1:
名字= SoundName.攻击;
break;

 case 2:
名字= SoundName.方块膨胀;
break;
         case 3:
名字= SoundName.方块膨胀;
break;

        }
        return 名字;
    }
}
