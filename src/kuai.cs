/*
 * Holds one grid tile's position and type code. While the left button is held over it, it takes
 * the editor's selected code and copies the matching prefab's sprite and color; 更换模块类型 does the
 * same for a given code. Both look up the Mapdir on the object named 中心 on every call.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class kuai : MonoBehaviour
{
    public Vector2 位置;
    public int 模块类型;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnMouseEnter()
    {
        
    }
    void OnMouseOver()
    {
        // Presses over UI elements are ignored, so clicking an editor button does not also paint
        // the tile under it.
        if (EventSystem.current.IsPointerOverGameObject()) 
        {
            return;
        }
        if (Input.GetMouseButton(0))
        {
            模块类型 = GameObject.Find("中心").GetComponent<Mapdir>().选择模块;
            gameObject.GetComponent<SpriteRenderer>().sprite =  
                GameObject.Find("中心").GetComponent<Mapdir>().获得砖块(模块类型).GetComponent<SpriteRenderer>().sprite;
            gameObject.GetComponent<SpriteRenderer>().color =
                GameObject.Find("中心").GetComponent<Mapdir>().获得砖块(模块类型).GetComponent<SpriteRenderer>().color;
        }
    }
    /// <summary>
    /// 更换砖块类型，并同步贴图与颜色
    /// </summary>
    /// <param name="type"></param>
    public void 更换模块类型(int type)
    {
        模块类型 = type;
        gameObject.GetComponent<SpriteRenderer>().sprite =
            GameObject.Find("中心").GetComponent<Mapdir>().获得砖块(模块类型).GetComponent<SpriteRenderer>().sprite;
        gameObject.GetComponent<SpriteRenderer>().color =
            GameObject.Find("中心").GetComponent<Mapdir>().获得砖块(模块类型).GetComponent<SpriteRenderer>().color;
    }
}
