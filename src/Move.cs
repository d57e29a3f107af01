/*
 * Moves the player object along its local z. Until kaidaiding is set, it plays the player
 * animation for a four-second countdown and then sets kaidaiding, which EnemyPZ also waits on. The
 * actual speed curSpeed eases toward the target _plarersudu each frame. speedUp triples the target
 * for a boost whose length comes from playerPZ's xulizhi, and the death methods zero the speed.
 */
using UnityEngine;
using System.Collections;

public class Move : MonoBehaviour 
{
    public float _plarersudu;
    public GameObject cheain;
    public float shijian =0;
    public float kaishijiasu;
    private float _timeStart;
    public static bool kaidaiding =false;
    public GameObject Play_1;
    private float curSpeed = 0;
    public Vector3 Play_1_weizhi;
    public static Move self = null;

    void Awake()
    {
        self = this;
    }
    void Start()
    {
        Play_1 = GameObject.Find("player");
        transform.position = Vector3.zero;
    }

    private bool isStart = false;
    private bool isPause = false;
    public void speedUp()
    {
        // Multiplies the current target, so a second call before speedOver ends gives nine times
        // the speed.
        _plarersudu *= 3;
        StartCoroutine("speedOver");
    }

    IEnumerator speedOver()
    {
        // The stored charge is read and then zeroed, so it is used once; xulizhi 3 gives a
        // 5-second boost.
        int speedTime = playerPZ.PlayerPZ.xulizhi;
        playerPZ.PlayerPZ.xulizhi = 0;
        yield return new WaitForSeconds(2+ speedTime);
        // Restores the base speed from PlayerPrefs, not the value held before speedUp.
        _plarersudu = PlayerPrefs.GetFloat("cheqishisudu");
    }

    void Update()
    {
        // PlayerDeadOnce sets this, and pauseMoment clears it two seconds later.
        if (isPause) return;
        if (isStart && kaidaiding){
            // Closes 5% of the gap per frame when speeding up and 1% when slowing down; target 100
            // from 0 gives 5, then 9.75.
            curSpeed += ( _plarersudu-curSpeed) * (_plarersudu<curSpeed?0.01f:0.05f);
            // Clamps so the easing never overshoots a higher target.
            if (curSpeed >= _plarersudu) curSpeed = _plarersudu;
        }

            
        if (kaidaiding == false)
        {
            playerPZ.PlayerPZ.timetingfu1 = false;
            playerkongzhiqi.kaishibool = true;
            Play_1.animation.Play();
            shijian += Time.deltaTime;
            if (shijian >= 4)
            {
                gameObject.animation.Stop();
                shijian = 0;
                playerkongzhiqi.kaishibool = true;
                kaidaiding = true;
                isStart = true;
                transform.rotation = Quaternion.identity;
                
            }
            else
            {

            }
        }
        else
        {
            // Distance per frame is curSpeed times deltaTime times 1.5.
            transform.Translate(new Vector3(0, 0, curSpeed * Time.deltaTime*1.5f));
        }
    }

    public int getPlayerSpeed()
    {
        // The integer Random.Range(-1, 1) returns -1 or 0, so the shown speed is the rounded-up
        // speed or one less.
        return curSpeed > 0 ? Mathf.CeilToInt(curSpeed) + Random.Range(-1, 1): 0;
    }

    public void resetPlayer()
    {
        _plarersudu = PlayerPrefs.GetFloat("cheqishisudu");
    }

    public void PlayerDeadOnce()
    {
        curSpeed = 0;
        isPause = true;
        StartCoroutine("pauseMoment");
    }

    IEnumerator pauseMoment()
    {
        yield return new WaitForSeconds(2);
        isPause = false;
    }

    //如果玩家死亡了
    public void PlayerDead()
    {
        // Clearing isStart stops the easing in Update; kaidaiding is left as it is.
        curSpeed = 0;
        isStart = false;
        shijian = 0;
    }
}
