using UnityEngine;
using UnityEngine.UI;

public class LoopClip : MonoBehaviour
{
    public Renderer renderer;
    public Image _Image;
    public float speed = 1f;
    public float from;
    public float to;
    float t;
    Material m;
    float end;
    // Start is called before the first frame update
    void Start()
    {
        t = 0;
        end = from;
        if (renderer != null)
        {
            m = this.renderer.material;
        }
        else
        {
            m = _Image.material;
        }
        
    }

    public void PlayDissolve() 
    {
    }
    public void StopDissolve() 
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (speed < 0)
        {
            speed = 0;
        }
        // Negative speed is clamped to 0, and t wraps to 0 after passing 1, so at speed 1 one pass
        // takes about a second.
        t += Time.deltaTime * speed;
        if (t > 1)
        {
            t = 0;
        }

        // end holds from, then the last _Clip value written, so once it comes within 0.1 of to,
        // updates stop, whichever way the clip runs.
        if (Mathf.Abs(end - to) < 0.1)
        {
            return;
        }
        m.SetFloat("_Clip", Mathf.Lerp(from, to, t));
        end = m.GetFloat("_Clip");
        
    }
}
