/*
 * Drives an enemy forward at its EnemyMove speed once Move.kaidaiding is set, and handles contact
 * with another enemy: this enemy's speed drops to zero, and two seconds later it is respawned
 * through ResetEnemy, which also gives it a new speed.
 */
using UnityEngine;
using System.Collections;

public class EnemyPZ : MonoBehaviour
{
    public EnemyMove _tiaozheng;
    public GameObject Playerv;
    public GameObject oherr;
    public int zuoyouPD = 1;
    public bool zhuangcheani = false;
    // Use this for initialization

    void Start()
    {
        _tiaozheng = this.gameObject.GetComponent<EnemyMove>();
        Playerv = GameObject.Find("player");
    }

    // Update is called once per frame
    void Update()
    {
        if (Move.kaidaiding)
        {
            // Moves along local z at zishenSd units per second, so the distance does not depend on
            // frame rate.
            transform.Translate(new Vector3(0, 0, (_tiaozheng.zishenSd) * Time.deltaTime));
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Enemy")
        {
            // Started by name, so StopCoroutine("dengdai2") can cancel it.
            StartCoroutine("dengdai2", other.gameObject);
        }
    }
    public IEnumerator dengdai2(GameObject other)
    {
        _tiaozheng.zishenSd = 0;
        other.transform.Translate(Vector3.zero);
        // The stopped enemy stays in place for these two seconds before it is moved.
        yield return new WaitForSeconds(2);
        EnemyManager.ResetEnemy(this.gameObject);
    }

    IEnumerator guandiaozhuangche()
    {
        yield return new WaitForSeconds(2);
        zhuangcheani = false;
    }

}
