using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Card hit area: forwards press and release to the kapai on the parent, so it must sit directly
/// under a kapai object.
/// </summary>
public class kaCao : MonoBehaviour, IPointerDownHandler,IPointerUpHandler
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        
transform.parent.GetComponent<kapai>().开始点击();
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        
transform.parent.GetComponent<kapai>().结束点击();
    }
}
