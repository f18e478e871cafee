using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spawns bullet objects under the bullet container.
/// </summary>
public class shootSystem : MonoBehaviour
{
    public GameObject 弹幕库;
    public GameObject 渐大方;
// Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void 膨胀弹幕1()
    {
        GameObject 弹= GameObject.Instantiate(渐大方);
        弹.transform.parent = 弹幕库.transform;
        // Resets scale, since reparenting without worldPositionStays false keeps world scale.
        弹.transform.localScale = new Vector3(1, 1, 1);
    }

}
