/*
 * Runs a grid level editor: it lays out 宽 by 高 tiles, lets each tile take a type code, saves and
 * loads levels as JSON text under Resources/map/<type>/<level>.txt, and fills a level-selection
 * list from the files in that folder. Tiles are kept in 地面list in row-major order from the
 * top-left, and that index is the key each tile's type is saved under. Building, saving and
 * loading all depend on that order. 新建场景 must run after 宽 and 高 are set, and after 删除场景 when the
 * grid is rebuilt.
 */
using System.Collections.Generic;
using TimingTool;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using LitJson;
using System.Text;
using UnityEngine.SceneManagement;

public class Mapdir : MonoBehaviour
{
    public int 当前关卡类型;
    public GameObject camera;
    public GameObject 关卡选择;
    public GameObject 关卡选择ccontent;
    public GameObject 关卡选择button;
    public Text 当前关卡ID;
    public Timing timing;
    /// <summary>
    /// 选择模块 and 当前需要加载的场景 start at 1; 高, 宽 and 关卡 start at 0 unless set in the Inspector.
    /// </summary>
    public int 高, 宽, 关卡, 选择模块 = 1,当前需要加载的场景 = 1;
    /// <summary>
    /// Tile prefabs in the order of the type codes 1 to 11 that 获得砖块 maps.
    /// </summary>
    public GameObject 怪物,攻击,血量,陷阱,宝藏,空地,寺庙,道馆,城镇,魅魔,少女;
    public List<GameObject> 地面list;
    public Text 关卡输入,X,Y;
    public List<int> lvname;
    public FileInfo[] files;
    public string fullPath;
    // Start is called before the first frame update
    void Start()
    {
        // The Timing is added and read back here, so timing is set before 加载场景数量 hands work to it.
        GameObject.Find("Main Camera").gameObject.AddComponent<Timing>();
        timing = GameObject.Find("Main Camera").GetComponent<Timing>();
        地面list = new List<GameObject>();
       新建场景();
       设置关卡ID(1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 新建场景() 
    {
        // Top-left cell, using integer division: for 宽=5 and 高=3 it is (-2, 1), so the tiles span
        // x -2 to 2 and y 1 to -1.
        Vector2 长宽2 = new Vector2(0-宽/2, 高 / 2);

        Vector2 起始点 = new Vector2(长宽2.x,长宽2.y);
        for (int i = 1; i <= 高; i++)
        {
            for (int j = 1; j <= 宽; j++)
            {
                bool is边 = false;
                // Cells in the first or last row or column are flagged as edge.
                if (j == 1 || j == 宽 || i == 1 || i == 高)
                {
                    is边 = true;
                }
                创建地板(起始点,new Vector2(j,i),is边);
                // x moves right per column and resets each row while y moves down, so tiles enter
                // 地面list row by row.
                起始点.x++;
            }
            起始点.x = 长宽2.x;
            起始点.y--;
        }
        改变中心();
        // The camera pulls back by the larger overflow of 宽 past 6 or 高 past 10, plus 1.2 for each
        // column the map is wider than tall. For 宽=12 and 高=8 this is max(6, 0) = 6 plus 4 * 1.2,
        // so 10.8 and a camera z of -20.8.
        if (宽 > 6 || 高 > 10)
        {
            float 动态距离 = 0;
            float x = 0;
            float y = 0;
            if (宽 > 6)
            {
                x = 宽 - 6;
            }
            if (高 > 10)
            {
                y = 高 - 10;
            }
            if (x > y)
            {
                动态距离 = x;
            }
            else
            {
                动态距离 = y;
            }

            if (宽 > 高)
            {
                动态距离 += (宽 - 高) * 1.2f;
            }
            camera.transform.position = new Vector3(1, 0, -10 - 动态距离);
        }
        else
        {
            camera.transform.position = new Vector3(1, 0, -10);
        }

    }

    public void 创建地板(Vector2 vec, Vector2 位置 ,bool 边 =false)
    {
        // Each tile starts as the 空地 prefab with type code 6; 位置 holds its 1-based (column, row).
        GameObject go1 = Instantiate(空地);//生成砖块
        go1.GetComponent<kuai>().位置 = 位置;
        go1.GetComponent<kuai>().模块类型 = 6;
        go1.transform.SetParent(gameObject.transform);
        go1.transform.position = vec;
        if (边 == true)
        {
            go1.GetComponent<kuai>().更换模块类型(6);
        }
        // The list index, not 位置, is what 保存文件 and 加载场景 use to match tiles with saved values.
        地面list.Add(go1);
    }
    /// <summary>
    /// 偶数修正地图
    /// </summary>
    public void 改变中心() 
    {
    
        // An even count has no center cell, so the parent moves half a tile and the tiles move
        // with it.
        if (宽 % 2 == 0)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x + 0.5f, gameObject.transform.position.y, gameObject.transform.position.z);
        }
        if (高 % 2 == 0)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.5f, gameObject.transform.position.z);
        }
    }
    
    /// <summary>
    /// 类型，种类
    /// </summary>
    public GameObject 获得砖块(int 类型) {
        // Codes outside 1 to 11 return null; kuai reads the SpriteRenderer of the result directly,
        // so it needs a code in range.
        switch (类型)
        {
            case 1:
                return 怪物;
            case 2:
                return 攻击;
            case 3:
                return 血量;
            case 4:
                return 陷阱;
            case 5:
                return 宝藏;
            case 6:
                return 空地;
            case 7:
                return 寺庙;
            case 8:
                return 道馆;
            case 9:
                return 城镇;
            case 10:
                return 魅魔;
            case 11:
                return 少女;
        }
        return null;
    }

    /// <summary>
    /// 给编辑时用  用来给砖块赋予类型的
    /// </summary>
    public void 选择(int id) { 
        选择模块 = id;
    }
    /// <summary>
    /// 1探索2对战3宝藏4Npc5爬塔6无尽塔7幻想乡8赌博
    /// </summary>
    /// <returns></returns>
    public string 获取文件名() {
        // Types 1 to 7 map to their digit; any other value, including 8, returns the fixed
        // fallback name.
        switch (当前关卡类型) {
          case 1:
                return "1";
          case 2:
                return "2";
          case 3:
                return "3";
          case 4:
                return "4";
          case 5:
                return "5";
          case 6:
                return "6";
          case 7:
                return "7";
          default:
                return "1探索";

        }
    }
    public string 获取文件名(int index)
    {
        switch (index)
        {
                
            case 1:
                return "1";
            case 2:
                return "2";
            case 3:
                return "3";
            case 4:
                return "4";
            case 5:
                return "5";
            case 6:
                return "6";
            case 7:
                return "7";
            default:
                return "1探索";

        }
    }
    /// <summary>
    ///守时保存 类型lv 关卡
    /// </summary>
    public void 保存()
    {
        TextAsset my = Resources.Load<TextAsset>("map/" + 当前关卡类型 + "/" + 关卡);
        // The level file is emptied first, and 保存文件 runs two seconds later through Invoke by name,
        // so renaming 保存文件 stops saving without a compile error.
        AddTxtTextByFileStream("");
        Invoke("保存文件", 2);
       
    }
    public void 保存文件() {
        // A level file that did not exist before 保存 has no asset yet; it starts from an empty table.
        string aa = Resources.Load<TextAsset>("map/" + 当前关卡类型 + "/" + 关卡)?.text ?? "";
        JsonData getdata = JsonMapper.ToObject(aa);
        for (int i = 0; i < 地面list.Count; i++)
        {
            // Keys "0" to count-1 hold each tile's type in list order; for 宽=3 and 高=2 these are
            // "0" to "5". "type", "1001" and "1002" then hold the level type, width and height.
            getdata[i.ToString()] = 地面list[i].GetComponent<kuai>().模块类型;
        }
        getdata["type"] = 当前关卡类型;
        getdata["1001"] = 宽;
        getdata["1002"] = 高;
        string savestring = getdata.ToJson();
        ReWriteMyTxtByFileStreamTxt(savestring);
    }
    public struct jsD
    {
        public int id;
        public int num;

    }
    public void AddTxtTextByFileStream(string txtText)
    {
        // The path uses 当前关卡类型 and 关卡 as they are when called; 保存文件 reads them two seconds after
        // 保存.
        string path = Application.dataPath + "/Resources/map/" + 当前关卡类型 + "/" + 关卡 + ".txt";
        File.Delete(path);
        FileStream file = new FileStream(path, FileMode.Create);
        byte[] by = Encoding.UTF8.GetBytes(txtText);
        file.Write(by, 0, by.Length);
        if (file != null)
        {
            file.Flush();
            file.Close();
            file.Dispose();
        }
    }
    public void ReWriteMyTxtByFileStreamTxt(string text)
    {
        string path = Application.dataPath + "/Resources/map/" + 当前关卡类型 + "/" + 关卡 + ".txt";
        File.WriteAllText(path, text);
    }
    /// <summary>
    /// 确定地图号，关卡号
    /// </summary>
    public void 确定关卡() {
        // int.Parse throws on non-numeric text, leaving 关卡 unchanged.
        设置关卡ID(int.Parse(关卡输入.text));
    }
    /// <summary>
    /// 下一关
    /// </summary>
    public void 下一关() {
        设置关卡ID(关卡 + 1);
    }
    /// 设置xy
    public void 设置XY() {
        // int.Parse throws on non-numeric input. Both fields are parsed before either is set, so the
        // size and the grid stay unchanged when either field is invalid.
        (宽, 高) = (int.Parse(X.text), int.Parse(Y.text));
        删除场景();
        新建场景();
    }
    public void 删除场景() {
        // Destroy takes effect at the end of the frame, so childCount does not shrink during the
        // loop and every child is reached; the old tiles still exist while 新建场景 creates new ones.
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        // Clearing the list restarts tile indices at 0 for the next grid.
        地面list.Clear();
    }
    public void 加载场景数量(int index = 1) {
        当前需要加载的场景 = index;
        fullPath = Application.dataPath + "/Resources/map/" + 当前关卡类型 + "/";
        if (lvname == null)
        {
            lvname = new List<int>();
        }
        if (lvname.Count > 0)
        {
            lvname.Clear();
        }
        DirectoryInfo dirInfo = new DirectoryInfo(fullPath);
        // Lists every file in the type folder and its subfolders, .meta files included.
        files = dirInfo.GetFiles("*", SearchOption.AllDirectories);
        // The loop starts at 1, so child 0 of the content is kept.
        for (int i = 1; i < 关卡选择ccontent.transform.childCount; i++)
        {
            Destroy(关卡选择ccontent.transform.GetChild(i).gameObject);
        }
        // 创建 is passed to timing.开始携程 with 0.1f rather than called here.
        timing.开始携程(创建, 0.1f);
    }
    public void 创建() {
        if (Directory.Exists(fullPath))
        {
            for (int i = 0; i < files.Length; i++)
            {
                // Only digits are kept, so "12.txt" and "12.txt.meta" both give "12"; a name with
                // no digits gives an empty string, which int.Parse rejects.
                string f = System.Text.RegularExpressions.Regex.Replace(files[i].Name, @"[^0-9]+", "");
                // Numbers whose button is still under the content are skipped; a number found in
                // two subfolders is added twice.
                if (关卡选择ccontent.transform.Find(f) == null)
                    
                {
                    if (files[i].Name.EndsWith(".meta") == false)
                    {
                        lvname.Add(int.Parse(f));
                    }
                }
            }
        }
        lvname.Sort();
        foreach (int name in lvname)
        {
            // Level 1 reuses 关卡选择button by setting its text; each other number gets a copy named
            // by that number, which lvChange parses back with int.Parse.
            if (name == 1)
            {
                关卡选择button.transform.Find("Text").GetComponent<Text>().text = name.ToString();
            }
            else
            {
                GameObject ss = Instantiate(关卡选择button);
                ss.transform.Find("Text").GetComponent<Text>().text = name.ToString();
                ss.transform.parent = 关卡选择ccontent.transform;
                ss.name = name.ToString();
            }
        }
    }
    public void GetFiles()
    {
        string path = Application.streamingAssetsPath;
        if (Directory.Exists(path))
        {
           
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] files = dir.GetFiles("*");
            for (int i = 0; i < files.Length; i++)
            {
                if (files[i].Name.EndsWith(".meta") == false)
                {
                    Debug.Log("文件名:" + files[i].Name);
                    Debug.Log("文件绝对路径:" + files[i].FullName);
                    Debug.Log("文件所在目录:" + files[i].DirectoryName);
                }
            }
        }
    }
    public void SelectFile()
    {
        string DirectoryName = Application.dataPath + "/Resources/map/" + 当前关卡类型 + "/";
        if (Directory.Exists(DirectoryName))
        {
            DirectoryInfo fatherFold = new DirectoryInfo(DirectoryName);
            FileInfo[] files = fatherFold.GetFiles("*", SearchOption.AllDirectories);
            Debug.Log(files.Length);
            for(int i = 0; i < files.Length; i++)
            {
                Debug.Log("Name:"+files[i].Name);
            }
        }
    }
    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="id">是否使用当前需要加载的场景</param>
    public void 加载场景(bool id = false) {
        int index;
        // false reads the folder of 当前关卡类型; true reads 当前需要加载的场景, which 加载场景数量 sets.
        if (id == false)
        {
            index = 当前关卡类型;
        }
        else 
        {
            index = 当前需要加载的场景;
        }
        // When no asset exists at that path, Load returns null and reading .text throws before the
        // grid is touched.
        string aa = Resources.Load<TextAsset>("map/" + index + "/" + 关卡).text;
        JsonData getdata = JsonMapper.ToObject(aa);
        宽 = (int)getdata["1001"];
        高 = (int)getdata["1002"];
        // Width, height and type come from the file before the grid is rebuilt, so later saves go
        // to the file's type folder.
        当前关卡类型 = (int)getdata["type"];
        删除场景();
       
        新建场景();
        int num = 0;
        // num walks the same row-major order as 地面list: for 宽=3, key "4" is the middle tile of the
        // second row. Absent keys and values below 1 leave the tile as built.
        for (int j = 0; j < 高; j++)
        {
            for (int i = 0; i < 宽; i++)
            {
                int kinddata = 0;
                if (getdata.ContainsKey(num.ToString()))
                {
                    kinddata = (int)getdata[num.ToString()];
                }
                else
                {
                    num++;
                    continue;
                }
                if (kinddata >= 1)
                {
                    地面list[num].GetComponent<kuai>().更换模块类型(kinddata);
                }
                num++;
            }
        }
    }
    /// <summary>
    /// 关卡选择
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="关卡选择z">关卡选择界面调用为=true,这个参数关系到执行的方法里是用第几关</param>
    public void 选择关卡(int id, bool 关卡选择z = false)
    {
        设置关卡ID(id);
        加载场景(关卡选择z);
        关闭关卡选择();
    }
    public void 设置关卡ID(int id)
    {
        当前关卡ID.text = id.ToString();
        关卡 = id;
    }
    /// <summary>
    /// 关卡选择
    /// </summary>
    public void 关闭关卡选择()
    {
        // Plays the state from its start on layer 0, so calling it mid-animation restarts it.
        关卡选择.GetComponent<Animator>().Play("编辑器关闭", 0, 0);
    }
    public void 打开关卡选择()
    {
        // The level list is rebuilt from the folder of 当前关卡类型 each time the panel opens.
        加载场景数量(当前关卡类型);
        关卡选择.GetComponent<Animator>().Play("编辑器打开", 0, 0);
    }
}
