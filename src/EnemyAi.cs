using UnityEngine;

public class EnemyAi : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it and shows it in the Inspector.
    /// </summary>
    public int Enemyid;

    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {
    }

}
