/*
 * Recycles one pickup along the z axis relative to the player object: touching Player hides it,
 * and each frame it is sent to 600 ahead of the player in lane x 0, 12 or -12 when it falls more
 * than 300 behind or sits more than 700 ahead.
 */
using UnityEngine;

public class jinbi : MonoBehaviour {
    public int id = 1;
    public GameObject plerty1;
    void Start () 
    {
        plerty1 = GameObject.Find("player");
        // 1200 is past the 700 limit, so the first Update already pulls it back to 600 ahead in a
        // random lane.
        transform.position = new Vector3(0, 0, plerty1.transform.position.z + 1200);
	}
	
	void Update () 
    {
        juliweizhiduoshao1();
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;//关闭网格渲染器
            gameObject.GetComponent<BoxCollider>().enabled = false;//关闭碰撞盒

        }
    }
    void juliweizhiduoshao1()
    {
        // Example: item z 100 and player z 401 give -301, so it moves to z 1001 and is shown
        // again.
        if (transform.position.z - plerty1.transform.position.z < -300)
        {
            int a = Random.Range(0, 3);
            if (a == 0)
            {
                gameObject.transform.position = new Vector3(0,0,plerty1.transform.position.z + 600);
            }
            else if (a == 1)
            {
                gameObject.transform.position = new Vector3(12,0,plerty1.transform.position.z + 600);
            }
            else if (a == 2)
            {
                gameObject.transform.position = new Vector3(-12, 0, plerty1.transform.position.z + 600);
            }
            gameObject.GetComponent<MeshRenderer>().enabled = true;//网格渲染器打开
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        // This branch only moves it; a hidden item stays hidden.
        if (transform.position.z - plerty1.transform.position.z > 700)
        {
            int a = Random.Range(0, 3);
            if (a == 0)
            {
                gameObject.transform.position = new Vector3(0, 0, plerty1.transform.position.z + 600);
            }
            else if (a == 1)
            {
                gameObject.transform.position = new Vector3(12, 0, plerty1.transform.position.z + 600);
            }
            else if (a == 2)
            {
                gameObject.transform.position = new Vector3(-12, 0, plerty1.transform.position.z + 600);
            }
        }
    }
}
