using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Follows the yin (type 1) or yang (type 2) object by restarting a 0.1 second tween every physics
/// step.
/// </summary>
public class tongbuweizhi : MonoBehaviour
{
public int 类型;
public GameObject 阴;
public GameObject 阳;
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
        if (类型==1)
        {
            transform.DOMove(阴.transform.position, 0.1f, false);
        }
        if (类型 == 2)
        {
            transform.DOMove(阳.transform.position, 0.1f, false);
        }
    }
}
