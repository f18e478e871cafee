using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class zidongdst : MonoBehaviour
{
    /// <summary>
    /// Time.time when this object started; the lifetime is measured from here, not from when the
    /// object was created.
    /// </summary>
    float 开始;
    /// <summary>
    /// Lifetime in seconds, set in the Inspector. Zero or less removes the object on the first
    /// physics step after Start.
    /// </summary>
    public float 结束;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        开始 = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void FixedUpdate()
    {
        // This is checked only on physics steps, so removal can come up to one fixed timestep
        // late.
        if (Time.time - 开始 > 结束)
        {
            Destroy(gameObject);
        }
    }
}
