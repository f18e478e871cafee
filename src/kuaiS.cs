/*
 * Shows a value in the child Text named 值. 设置值 stores the type and value, then calls 同步. Type 1
 * renders white as "+" plus the value truncated to int (12.7 gives "+12"), type 2 renders yellow
 * as "*value%", and other types leave the text unchanged.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class kuaiS : MonoBehaviour
{
    public int 类型;
    public float 值;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void 设置值(int 类, float 值t)
    {
        类型 = 类;
        值 = 值t;
        同步();
    }


    public void 同步()
    {
if (类型==1)
        {
            transform.Find("值").GetComponent<Text>().color = new Color(1, 1, 1);
            transform.Find("值").GetComponent<Text>().text = "+"+((int)值).ToString();
        }

        if (类型 == 2)
        {
            transform.Find("值").GetComponent<Text>().color = new Color(1, 1, 0);
            transform.Find("值").GetComponent<Text>().text = "*" + 值+"%";
        }
    }
   
}
