/*
 * A pickup that, when something tagged Player enters its trigger, clears jiansuPZ.jiansu, raises
 * the static jiasuBool, zeroes jiasushijian and hides its own mesh and collider; the dengdai
 * coroutine brings it back 8 seconds later.
 */
using UnityEngine;
using System.Collections;

public class jiasuPZ : MonoBehaviour {               //加速道具的脚本
    public static float jiasushijian;                 //加速倒计时计数器
    public static bool  jiasuBool = false;        //加速是否开启
    public GameObject chazhaodao1;                
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player")                    //是否碰撞到玩家
        {
            if (jiansuPZ.jiansu)
            {
                jiansuPZ.jiansu = false;
            }
            jiasuBool  = true;                     
            jiasushijian = 0;
            //关闭MeshRenderer
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            //关闭BoxCollider
            gameObject.GetComponent<BoxCollider>().enabled = false;

            // Started by name, so renaming dengdai breaks this call without any compile error.
            StartCoroutine("dengdai");
        }
    }
    public IEnumerator dengdai()                        //重新刷新加速道具的位置和给攻击力
    {
        // After 8 seconds the object is passed to daojuManager.chazhao with 2 and a random index;
        // the int Random.Range excludes 8, so that index is 0 to 7.
        yield return new WaitForSeconds(8f);
        //重新刷新道具的位置和给攻击力
        daojuManager.chazhao(gameObject, 2, Random.Range(0, 8));
        //开启MeshRenderer
        gameObject.GetComponent<MeshRenderer>().enabled = true;
        //开启BoxCollider
        gameObject.GetComponent<BoxCollider>().enabled = true;

    }
    
}
