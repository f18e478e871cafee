using UnityEngine;

/// <summary>
/// One row of six tiles: its depth slot (0 nearest, 8 farthest) and whether it is being removed.
/// </summary>
public class blockPos : MonoBehaviour
{
    public int 当前位置;
    public int 是否删除;

    /// <summary>
    /// The world scan's flash.
    /// </summary>
    public void 闪烁()
    {
        GetComponent<Animator>().Play("闪烁", 0, 0);
    }
}
