using UnityEngine;

public class MinionSplashBall : MonoBehaviour
{
    [HideInInspector] public int Damage;

    EnemyHelper enemey;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!enemey)
        {
            enemey = FindObjectOfType<EnemyHelper>();
        }

        transform.position = Vector2.MoveTowards(transform.position, enemey.transform.position, Time.deltaTime * 10f);
        if(Vector2.Distance(transform.position, enemey.transform.position) <= 0.5f)
        {
            enemey.GetAttack(Damage);
            Destroy(gameObject);
        }
    }
}
