/*
 * Builds and recycles the road: 4 prefab types with 8 segments each, laid end to end 100 apart on
 * z and kept in the static list luarr, 32 in all. Each segment's dxMove holds its type (_LxID, 1
 * to 4) and index (_DxID, 0 to 7). When a segment falls behind, dxMove calls
 * lugenxindaozuiqianmian, which moves the first list entry past the last and moves it to the end
 * of the list. shengchenglu1 is a static rebuild: it destroys every dxTerrain-tagged object and
 * regenerates from the prefabs copied into dx1 at Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class dxManager : MonoBehaviour 
{

    /// <summary>
    /// Prefabs in type order; type Id uses dx[Id - 1].
    /// </summary>
    public GameObject[] dx = new GameObject[4];
	//生成地形的类型种类默认为4
	public static int ludezhonglei = 4;
	//定义每个类型地形的数量，设置为8
	private static int ludeshuliang = 8;
	//定义每个地形之间的间隔为100
	public static int luyulujuli = 100;
	//装载地形的数组
    public static GameObject[] dx1 = new GameObject[4];
    /// <summary>
    /// The last instance made, returned by both factories; an Id outside 1 to 4 returns the
    /// previous instance again.
    /// </summary>
    public static GameObject jiequSCW;
    public static List<GameObject> luarr = new List<GameObject>();
	//在开始的时候配置好每个地形的预配置体，分别为type1,type2.type3.type4，清理其他更新地形生产的地形
	void Start () 
    {
        //将预配置体装载数组
        for (int i = 0; i < ludezhonglei; i++)
        {
            // The static copy lets shengchenglu1 and LJhuoquId1 reach the prefabs without an
            // instance.
            dx1[i] = dx[i];
        }

        //删除其他已经生产的地形

        if(GameObject.Find("dxTerrain"))
        {
            // Find returns a single object, so at most one object with this name is destroyed
            // here.
            Destroy(GameObject.Find("dxTerrain"));
        }

        //重设地形
        reset();
	}
	
	//不执行任何
	void Update () 
    {
	    
	}

	//依据地形的类型，生成相应的地形
	public void shengchenglu()
    {
		//初始化 地形数组luarr的元素初始元素个数
        luarr = new List<GameObject>();
        
		//含义为每种类型生成的地形数量
        int i, j; int index = 0; GameObject[] luArr = new GameObject[ludeshuliang];

		//for循环，用于寻找类型为4，数量为8的对应类型地形，即生产的类型和数量均为固定的。
        for (i = 0; i < ludezhonglei; i++)
        {
            // A fresh array per type, so each inner loop fills all 8 slots before they are copied
            // out.
            luArr = new GameObject[ludeshuliang];
            for (j = 0; j < ludeshuliang; j++)
            {
                GameObject jiequ;
                // index runs 0 to 31 across all types, so z = index * 100; type 2, segment 3 gives
                // index 11 and z 1100. Only the z of chushi is used later.
                Vector3 chushi = new Vector3(0, 14.9f, index * luyulujuli);
                Quaternion qua = Quaternion.Euler(270, 0, 0);
                jiequ = LJhuoquId(i + 1, chushi, qua);
                // Types are numbered from 1 while i starts at 0.
                jiequ.GetComponent<dxMove>()._LxID = i + 1;
                jiequ.GetComponent<dxMove>()._DxID = j;
                luArr[j] = jiequ;
                index++;
            }
            // Copying after each type keeps luarr in type then index order, matching rising z.
            for (int a = 0; a < ludeshuliang; a++)
            {
                luarr.Add(luArr[a]);

            }
        }
    }


    private GameObject LJhuoquId(int Id, Vector3 chushi, Quaternion qua)
    {
        if (Id == 1)
        {
            // Type 1 keeps the z unchanged; types 2 to 4 are shifted back 9.
            Vector3 weizhi = new Vector3(24.77574f, 23.38288f, chushi.z);
            Quaternion xuanzhuan = Quaternion.Euler(0, 180, 0);
            jiequSCW = (GameObject)Instantiate(dx[0], weizhi, xuanzhuan);
        }
        else if (Id == 2)
        {
            Vector3 weizhi = new Vector3(-1.8f, 33.8f, chushi.z - 9);
            Quaternion xuanzhuan = Quaternion.Euler(270, 180, 0);
            jiequSCW = (GameObject)Instantiate(dx[1], weizhi, xuanzhuan);
        }
        else if (Id == 3)
        {
            Vector3 weizhi = new Vector3(-0.8f, 10, chushi.z - 9);
            // Only type 3 uses the passed rotation; the others build their own.
            jiequSCW = (GameObject)Instantiate(dx[2], weizhi, qua);
        }
        else if (Id == 4)
        {
            Vector3 weizhi = new Vector3(-1.1f, 12.9f, chushi.z - 9);
            Quaternion xuanzhuan = Quaternion.Euler(0, 180, 0);
            jiequSCW = (GameObject)Instantiate(dx[3], weizhi,xuanzhuan);
        }
        return jiequSCW;

    }


    void reset()
    {
        shengchenglu();
    }

    /// <summary>
    /// Returns [type, index] of the segment laid before (Id, index). The returned type is 0-based
    /// while Id is 1-based. Index 0 wraps to the last segment of the previous type, and type 1
    /// wraps to the last type: (1,0) gives {3,7}, (3,0) gives {1,7}, (2,5) gives {1,4}.
    /// </summary>
    public int[] getNextRoadIndex(int Id, int index)
    {
        int[] idf;
        if (index == 0)
        {
            if (Id == 1)
            {
                idf = new int[] { ludezhonglei - 1, ludeshuliang-1};
            }
            else
            {
                idf = new int[] { Id - 2, ludeshuliang-1};
            }
        }
        else
        {
            idf = new int[] { Id - 1, index-1 };
        }
        return idf;
    }

    public void lugenxindaozuiqianmian(int Id,int bianhao)
    {
        // The segment moved is always the head of the list; Id and bianhao only choose the gap.
        GameObject jiequ1 = luarr[0];                                               
        if (Id == 1)
        {
            if (bianhao == 0)
            {
                // luarr[31] is the last entry of the 32-entry list. Type 1, index 0 gets a gap of
                // 114, so a last z of 3100 gives 3214.
                jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y,luarr[31].transform.position.z + luyulujuli+14);
            }
            else
            {
                jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y,luarr[31].transform.position.z + luyulujuli);
            }
        }
        else if (Id == 2)
        {
            if (bianhao == 0)
            {
                // Type 2, index 0 gets a gap of 86; types 3 and 4 always get 100.
                jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y, luarr[31].transform.position.z + luyulujuli-14);
            }
            else
            {
                jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y, luarr[31].transform.position.z + luyulujuli);
            }
        }
        else if (Id == 3)
        {
            if (bianhao == 0)
            {
                jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y, luarr[31].transform.position.z + luyulujuli);
            }
            else
            {
                jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y, luarr[31].transform.position.z + luyulujuli);
            }
        }
        else if (Id == 4)
        {
            jiequ1.transform.position = new Vector3(jiequ1.transform.position.x, jiequ1.transform.position.y, luarr[31].transform.position.z + luyulujuli);
        }
        // Remove and Add keep the count at 32 and make the moved segment last, so luarr[31] stays
        // the frontmost segment.
        luarr.RemoveAt(0);
        luarr.Add(jiequ1);
    }

    public static void shengchenglu1()
    {
        shanchu();
        // Destroy takes effect at the end of the frame, so the old objects still exist this frame
        // but are no longer in the list.
        luarr.Clear();
        int i, j; int index = 0; GameObject[] luArr = new GameObject[ludeshuliang];
        for (i = 0; i < ludezhonglei; i++)
        {
            luArr = new GameObject[ludeshuliang];
            for (j = 0; j < ludeshuliang; j++)
            {
                GameObject jiequ;
                Vector3 chushi = new Vector3(0, 14.9f, index * luyulujuli);
                Quaternion qua = Quaternion.Euler(270, 0, 0);
                jiequ = LJhuoquId1(i + 1, chushi, qua);
                jiequ.GetComponent<dxMove>()._LxID = i + 1;
                jiequ.GetComponent<dxMove>()._DxID = j;
                luArr[j] = jiequ;
                index++;
            }
            for (int a = 0; a < ludeshuliang; a++)
            {
                luarr.Add(luArr[a]);

            }
        }
    }

    public static GameObject LJhuoquId1(int Id, Vector3 chushi, Quaternion qua)
    {
        if (Id == 1)
        {
            // Same layout as LJhuoquId, except the y values for types 1 and 4 differ.
            Vector3 weizhi = new Vector3(24.77574f, 22.8f, chushi.z);
            Quaternion xuanzhuan = Quaternion.Euler(0, 180, 0);
            jiequSCW = (GameObject)Instantiate(dx1[0], weizhi, xuanzhuan);
        }
        else if (Id == 2)
        {
            Vector3 weizhi = new Vector3(-1.8f, 33.8f, chushi.z - 9);
            Quaternion xuanzhuan = Quaternion.Euler(270, 180, 0);
            jiequSCW = (GameObject)Instantiate(dx1[1], weizhi, xuanzhuan);
        }
        else if (Id == 3)
        {
            Vector3 weizhi = new Vector3(-0.8f, 10, chushi.z - 9);
            jiequSCW = (GameObject)Instantiate(dx1[2], weizhi, qua);
        }
        else if (Id == 4)
        {
            Vector3 weizhi = new Vector3(-1.1f, 13.3f, chushi.z - 9);
            Quaternion xuanzhuan = Quaternion.Euler(0, 180, 0);
            jiequSCW = (GameObject)Instantiate(dx1[3], weizhi, xuanzhuan);
        }
        return jiequSCW;
    }

    /// <summary>
    /// Destroys every object tagged dxTerrain, from any scene source.
    /// </summary>
    public static void shanchu()
    {
        GameObject[] roadArr1 = GameObject.FindGameObjectsWithTag("dxTerrain");
        foreach (GameObject a in roadArr1)
        {
            Destroy(a);
        }
    }
}
