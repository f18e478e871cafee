using LitJson;
using UnityEngine;

/// <summary>
/// Holds no fields or behaviour beyond empty Start and Update.
/// </summary>
public class mStruct : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
