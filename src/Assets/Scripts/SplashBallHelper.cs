/*
 * Moves a projectile toward the current enemy and, once within 0.1 units, deals the player's
 * damage through GetAttack and destroys itself; with no enemy, it looks one up again each frame.
 */
using UnityEngine;

public class SplashBallHelper : MonoBehaviour
{
    public float speed = 10f;
    private EnemyHelper enemyHelper;
    private GameHelper gh;
    // Start is called before the first frame update
    void Start()
    {
        enemyHelper = FindObjectOfType<EnemyHelper>();
        gh = FindObjectOfType<GameHelper>();
    }

    // Update is called once per frame
    void Update()
    {
        if(enemyHelper != null)
        {
            // The hit check runs before the move, so contact is registered a frame after arrival.
            if(Vector2.Distance(transform.position, enemyHelper.transform.position) < 0.1f)
            {
                enemyHelper.GetAttack(gh.PlayerDamage);
                Destroy(gameObject);
            }
            transform.position = Vector2.MoveTowards(transform.position, enemyHelper.transform.position, Time.deltaTime * speed); 
        }
        else
        {
            enemyHelper = FindObjectOfType<EnemyHelper>();
        }
    }


}
