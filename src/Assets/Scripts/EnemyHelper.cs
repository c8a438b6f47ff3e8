/*
 * Tracks one enemy's health, scaled by stage and mirrored on the shared slider, which GetAttack
 * lowers. At zero health Update pays gold, which also spawns the next enemy, may pay a boss
 * diamond, counts the kill and destroys the enemy.
 */
using UnityEngine;

public class EnemyHelper : MonoBehaviour
{
    public int Health = 100;
    public int MaxHealth = 100;

    public int Gold = 10;
    public int Diamond = 1;

    public int DiamondChance = 50;

    private GameHelper gameHelper;
    private PlayerHelper playerHelper;
    public bool isBoss = false;
    // Start is called before the first frame update
    void Start()
    {
        playerHelper = FindObjectOfType<PlayerHelper>();
        gameHelper = FindObjectOfType<GameHelper>();

        // For example, 100 at stage 3 gives 300.
        MaxHealth *= gameHelper.Stage;
        Health = MaxHealth;

        gameHelper.EnemyHealthSlider.maxValue = MaxHealth;
        gameHelper.EnemyHealthSlider.value = Health;
    }

    // Update is called once per frame
    void Update()
    {
        if (Health <= 0)
        {
            gameHelper.AddGold(Gold);

            // Range(0, 100) yields 0 to 99, so 50 means a half chance.
            if (isBoss && Random.Range(0, 100) < DiamondChance)
            {
                gameHelper.AddDiamond(Diamond);
            }

            gameHelper.EnemyKill++;
            Destroy(gameObject);
        }
    }
    
    void OnMouseDown()
    {
        playerHelper.Attack();
    }

    public void GetAttack(int damage)
    {
        Health -= damage;
        gameHelper.EnemyHealthSlider.value = Health;
        GetComponent<Animator>().SetTrigger("Hit");
    }
}
