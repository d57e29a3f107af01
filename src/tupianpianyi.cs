using UnityEngine;

public class tupianpianyi : MonoBehaviour {

		public float Sptime;
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			// Scrolls the texture for one second, then restarts from zero, giving a looping offset
			// up to 3.5.
			Sptime += Time.deltaTime;
			if(Sptime < 1){
				gameObject.renderer.material.SetTextureOffset("_MainTex",new Vector2(0,-Sptime*3.5f));
			}else{
				Sptime = 0;
			}
		}
}
