/*
 * Per road segment: Start caches the player, this transform and the manager. Update asks the
 * manager to recycle once the player is more than 100 past this segment on z, unless
 * playerPZ.dxrectboo is set.
 */
using UnityEngine;

public class dxMove : MonoBehaviour 
{
	//定义的属性Id
	//定义的属性index用于同类型地形的辨别
	
	//声明player方便进行运动
    public GameObject _player;
	//声明进行定位
    public Transform _transform;
	//声明实例化的dxManager
    public dxManager _dxManager1;
    /// <summary>
    /// The index within the type, 0 to 7, set by dxManager and matched by daojuManager.chazhao.
    /// </summary>
    public int _DxID;
    public int _LxID = 1;
    public int _LxID1;


	//初始化
    void Start () 
    {
        _player = GameObject.Find("player");
        _transform = this.gameObject.transform;
        _dxManager1 = GameObject.Find("dxManager").GetComponent<dxManager>();
    }
	
	//做的事情是，比较本地形和玩家之间的距离，当本地形超过玩家之后，开始将地形更新
    void Update ()
    {
        // The manager is found by name again every frame.
        _dxManager1 = GameObject.Find("dxManager").GetComponent<dxManager>();

        // While playerPZ.dxrectboo is set, no recycling happens.
        if (!playerPZ.dxrectboo)
        {
            _LxID1 = _LxID;
            float dist = _player.transform.position.z - _transform.position.z;
            // A positive dist means the player is ahead of this segment; the check runs every
            // frame the condition holds.
            if (dist > 100)
            {
                _dxManager1.lugenxindaozuiqianmian(_LxID1,_DxID);
            }
        }
    }
}
