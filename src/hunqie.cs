using UnityEngine;

public class hunqie : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Needs a scene object named GM that carries gm.
    /// </summary>
    public void 切换()
    {

        GameObject.Find("GM").GetComponent<gm>().切换魂归();
    }
}
