using UnityEngine;

public class PlayerHelper : MonoBehaviour
{
    public GameObject SplashBallPrefab;
    public Transform SpawnSplashPoint;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Attack only plays the Hit animation. The projectile comes from SplashAttack.
    /// </summary>
    public void Attack()
    {
        GetComponent<Animator>().SetTrigger("Hit");
    }

    public void SplashAttack()
    {
        GameObject splash = Instantiate(SplashBallPrefab);
        splash.transform.position = SpawnSplashPoint.position;
    }
}
