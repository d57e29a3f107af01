/*
 * Every frame shows this object's mesh while wudiPZ.wudi is set and hides it otherwise.
 */
using UnityEngine;

public class kezhuanBJ : MonoBehaviour {

   void Start () 
   {
	 	
	}
	
	 void Update () 
     {
         if (wudiPZ.wudi)                                // wudiPZ.wudi 这个是玩家无敌的条件
         {
             GetComponent<MeshRenderer>().enabled = true;
         }
         else
         {
             GetComponent<MeshRenderer>().enabled = false;//关闭网格渲染器
         }
	 }
}
