using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class hunkai : MonoBehaviour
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
    /// Starts the spirit's return on the 拖尾粒子 sibling of this object's grandparent, then destroys
    /// this object. 删除2 only destroys it.
    /// </summary>
    public void 删除()
    {
        this.transform.parent.transform.parent.Find("拖尾粒子").gameObject.GetComponent<hunpo>().开始归魂();

        Destroy(this.gameObject);
    }
    public void 删除2()
    {
        Destroy(this.gameObject);
    }
}
