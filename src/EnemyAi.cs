using UnityEngine;

public class EnemyAi : MonoBehaviour
{
    public int Enemyid;

    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {
    }

}
