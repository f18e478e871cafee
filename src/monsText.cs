using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class monsText : MonoBehaviour
{
    /// <summary>
    /// Forwards an animation event to the monster.
    /// </summary>
    public monster mos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 大受伤完成()
    {
        mos.大受伤完成();
    }
}
