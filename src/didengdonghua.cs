using UnityEngine;

public class didengdonghua : MonoBehaviour
{
    public AnimationClip dengdonghua;
    public Transform[] kongzhideng = new Transform[2];
    public float dengshijian;
    public bool guanbideng = false;


    // Use this for initialization
    void Start()
    {
        dengdonghua.wrapMode = WrapMode.Loop;
    }

    // Update is called once per frame
    void Update()
    {
        if (Move.kaidaiding)
        {
            // Called every frame once racing begins; the clip loops at twice its normal speed.
            animation.Play(dengdonghua.name);
            animation[dengdonghua.name].speed = 2;
        }
    }
}
