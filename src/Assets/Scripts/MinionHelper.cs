using UnityEngine;

public class MinionHelper : MonoBehaviour
{
    public GameObject MinionSplashBall;

    public int MinionAttackTime = 2;

    private GameHelper gh;
    // Start is called before the first frame update
    void Start()
    {
        gh = FindObjectOfType<GameHelper>();
        // Attack reschedules itself, so the minion fires every MinionAttackTime seconds for as
        // long as it exists.
        Invoke("Attack", MinionAttackTime);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Attack()
    {
        GameObject splashBall = Instantiate(MinionSplashBall);
        splashBall.transform.position = transform.position;

        Invoke("Attack", MinionAttackTime);
        // Damage is read when the ball is fired, so an upgrade affects only later shots.
        splashBall.GetComponent<MinionSplashBall>().Damage = gh.MinionDamage;
        
        print(gh.MinionDamage);
    }
}
