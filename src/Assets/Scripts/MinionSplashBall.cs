using UnityEngine;

public class MinionSplashBall : MonoBehaviour
{
    [HideInInspector] public int Damage;

    EnemyHelper enemy;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A destroyed enemy tests as null, so the ball re-targets whichever enemy has replaced it.
        if (!enemy)
        {
            enemy = FindObjectOfType<EnemyHelper>();
        }

        transform.position = Vector2.MoveTowards(transform.position, enemy.transform.position, Time.deltaTime * 10f);
        // A hit counts within 0.5 units, at 10 units per second.
        if(Vector2.Distance(transform.position, enemy.transform.position) <= 0.5f)
        {
            enemy.GetAttack(Damage);
            Destroy(gameObject);
        }
    }
}
