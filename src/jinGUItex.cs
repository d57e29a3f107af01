/*
 * Moves a GUITexture's inset toward vB, a point built from the screen size plus a random x offset,
 * while growing and fading it, and destroys the object once the inset is within 7 pixels of vB.
 */
using UnityEngine;

public class jinGUItex : MonoBehaviour {
    private float width;     //让图片变大的参数
    private float height;    //让图片变大的参数
    private Color colora;    //图片颜色添加
    private GUITexture GuiTexture;
    private Vector2 vA = new Vector2();   //贴图的起始位置
    private Vector2 vB = new Vector2();   //目标位置
    private int alphaNum = 1;   //图片显示与透明的标志
    private float goldScale =30;    //图片的大小参数，用于限制图片大小
    private Rect guitexturePix = new Rect();  //贴图位置的参数
	// Use this for initialization
	void Start () 
    {
        GuiTexture = gameObject.GetComponent<GUITexture>();
        colora = GuiTexture.color;
        guitexturePix = GuiTexture.pixelInset;
        vB = new Vector2(-Screen.width/2f - 100 +  Random.Range(-10,10), Screen.height/4f + 60);
        // Only the 20 by 20 size of this rect is read later, as the base that the growth is added
        // to.
        guitexturePix = new Rect(0, Random.Range(30, 50), 20, 20);
        colora.a = 0;
	}
	
	// Update is called once per frame
	void Update () 
    {
        vA = new Vector2(GuiTexture.pixelInset.x, GuiTexture.pixelInset.y);
        Vector2 vCenter = Vector2.Lerp(vA, vB, Time.deltaTime*2);
        // Size grows by 0.5 pixels per frame up to goldScale, so growth depends on frame rate.
        width += 0.5f;
        height += 0.5f;
        GuiTexture.pixelInset = new Rect(vCenter.x, vCenter.y, guitexturePix.width+width, guitexturePix.height + height);
        // The clamp runs after the inset is set, so the drawn size settles at 30.5, that is 20 +
        // 10 + 0.5.
        if (guitexturePix.width + width > goldScale)
        {
            width = goldScale - guitexturePix.width;
        }
        if (guitexturePix.height + height > goldScale)
        {
            height = goldScale - guitexturePix.height;
        }
        // Starting at 0, alpha reaches 1 after 20 frames, then alphaNum turns to -1 and it fades
        // out again.
        if (GuiTexture.color.a >= 1)
        {
            alphaNum = -1;
        }
        colora.a += 0.05f*alphaNum;
        GuiTexture.color = new Color(GuiTexture.color.r, GuiTexture.color.g, GuiTexture.color.b,colora.a);
        float juli = Vector2.Distance(vA,vB);
        if (juli < 7)
        {
            Destroy(gameObject);
        }
	}
}
