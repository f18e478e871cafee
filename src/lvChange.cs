using UnityEngine;
using UnityEngine.UI;

public class lvChange : MonoBehaviour
{
    public GameObject 中心;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void 选择关卡() {
        // The object name must be a level number. Passing true makes the chosen level number the
        // one that gets loaded.
        中心.GetComponent<Mapdir>().选择关卡(int.Parse(gameObject.name),true);
    }
}
