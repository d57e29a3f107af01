/*
 * Each frame forces normal time scale, drives che1 forward 100 units per second, and leapfrogs
 * this road piece to 100 past the other piece once che1 is more than 128 units beyond it.
 */
using UnityEngine;

public class kaichangDX : MonoBehaviour {
    public GameObject[] kaichangdixing = new GameObject[2];
    public GameObject play1;
    public float shitime;
    void Start()
    {
        play1 = GameObject.Find("che1");
        kaichangdixing[0] = GameObject.Find("road0");
        kaichangdixing[1] = GameObject.Find("road1");
    }
    void Update()
    {
        Time.timeScale = 1;
        play1.transform.Translate(0, 0, Time.deltaTime * 100, Space.World);
        // Example: road0 at z 0 and road1 at 100; once che1 passes z 128, road0 moves to z 200.
        if (play1.transform.position.z - transform.position.z > 128)
        {
            if (transform.name == kaichangdixing[0].name)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, kaichangdixing[1].transform.position.z+100);
            }
            else if (transform.name == kaichangdixing[1].name)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, kaichangdixing[0].transform.position.z+100);
            }
        }

    }
}
