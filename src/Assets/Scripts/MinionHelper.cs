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
        Invoke("Attack", MinionAttackTime);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Attack()
    {
        GameObject minion = Instantiate(MinionSplashBall);
        minion.transform.position = transform.position;

        Invoke("Attack", MinionAttackTime);
        minion.GetComponent<MinionSplashBall>().Damage = gh.MinionDamage; ;
        
        print(gh.MinionDamage);
    }
}
