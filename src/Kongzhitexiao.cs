/*
 * Tints this object's particle material each frame from two flags on
 * playerkongzhiqi.Playerkongzhiqi. While gamtexiao is set, colour b eases toward a; while
 * gamtexiao1 is set, the tint snaps back to b's starting colour. Awake publishes the instance in
 * texiaoKZ.
 */
using UnityEngine;

public class Kongzhitexiao : MonoBehaviour {
    public static Kongzhitexiao texiaoKZ;
    public bool chaojiyuputong = false;
    public Material mate1;

    public Color a = new Color(0.23921569f, 1, 0.38431373f, 83/255f);
    public Color b = new Color(0.5176471f, 0.20392157f, 0.6039216f,  198/ 255f);

    void Awake()
    {
        texiaoKZ = this;
    }
	void Start ()
    {

    }
	
	// Update is called once per frame
    void Update()
    {
        texiao();
        // Runs after texiao, so when both flags are set the restored colour is what stays applied
        // this frame.
        texiaohuanyuan();
    }

    public void texiao()
    {
        if (playerkongzhiqi.Playerkongzhiqi.gamtexiao == true)
        {
            // The factor is deltaTime * 0.5; at 60 fps that is about 0.008, so each frame covers
            // under 1% of the remaining gap.
            b = Color.Lerp(b, a, Time.deltaTime * 0.5f);
            this.gameObject.GetComponent<ParticleRenderer>().material.SetColor("_TintColor", b);
        }
    }

    public void texiaohuanyuan()
    {
        if (playerkongzhiqi.Playerkongzhiqi.gamtexiao1 == true)
        {
            // Same values as b's initializer, but b itself is not reset, so the next texiao call
            // continues from b's eased value.
            Color c = new Color(0.5176471f, 0.20392157f, 0.6039216f, 198 / 255f);
            this.gameObject.GetComponent<ParticleRenderer>().material.SetColor("_TintColor",c);
        }
    }
}
