/*
 * A slowdown pickup. When the Player tag enters, it clears jiasuPZ.jiasuBool, sets the static
 * jiansu and resets jiansushijian, and hides itself. Eight seconds later chazhao moves it to a
 * random type 4 segment, and it is shown again.
 */
using UnityEngine;
using System.Collections;

public class jiansuPZ : MonoBehaviour 
{
    public static float jiansushijian;
    public static bool jiansu = false;

    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (jiasuPZ.jiasuBool==true)
            {
                jiasuPZ.jiasuBool = false;
            }
            jiansu = true;
            jiansushijian = 0;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // Turning off the collider stops repeat triggers during the eight-second wait.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("dengdai1");
        }
    }
    public IEnumerator dengdai1()
    {
        yield return new WaitForSeconds(8);
        // Integer range 0 to 7, which covers all 8 segments of type 4.
        daojuManager.chazhao(gameObject, 4, Random.Range(0, 8));
        gameObject.GetComponent<MeshRenderer>().enabled = true;
        gameObject.GetComponent<BoxCollider>().enabled = true;
    }
    
}
