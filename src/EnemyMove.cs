/*
 * Keeps each enemy inside a z window around the player: more than 1000 behind or more than 1500
 * ahead sends it to EnemyManager.ResetEnemy. zishenSd is the speed EnemyPZ reads.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour 
{
	public Transform _Tra;
    public GameObject _playy;
    public int zishenSd = 120;
	public EnemyManager enemy1 = new EnemyManager();

    void Start()
    {
        _playy = GameObject.Find("player");
        _Tra = this.transform;
    }

    void Update ()
     {
        if (_Tra.position.z - _playy.transform.position.z < -1000)
             {
                 EnemyManager.ResetEnemy(this.gameObject);
             }
        else if (_Tra.position.z - _playy.transform.position.z > 1500)
        {
            EnemyManager.ResetEnemy(this.gameObject);
        }
	}
}
