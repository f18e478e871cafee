using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class jiesuan : MonoBehaviour
{
    public GameObject 太极;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void 打开太极()
    {
        // Restarts the clip from its start on layer 0 each time it is called.
        太极.GetComponent<Animator>().Play("结算太极快", 0, 0);
    }
}
