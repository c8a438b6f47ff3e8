/*
 * Holds shared player stats and currency, refreshes the UI text each frame and spawns enemies at
 * one spawn point. Start spawns the first enemy, and AddGold, called when an enemy dies, spawns
 * each next one. FixedUpdate raises Stage every 50 kills counted in EnemyKill.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameHelper : MonoBehaviour
{
    public int PlayerHealth = 100;
    public int PlayerDamage = 10;
    public int MinionDamage = 5;

    public int PlayerGold = 0;
    public int PlayerDiamond = 0;

    public Slider EnemyHealthSlider;

    public Text GoldText;
    public Text DamageText;
    public Text StagesText;
    public Text DiamondText;

    public GameObject DiamondPrefab;
    public GameObject[] EnemyPrefabs;
    public Transform spawnPoint;
    public GameObject GoldPrefab;


    public int Stage = 1;
    public int EnemyKill = 1;
    
    // Start is called before the first frame update
    void Start()
    {
        Stage = 1;
        SpawnEnemy();
    }

    // Update is called once per frame
    void Update()
    {
        GoldText.text = PlayerGold.ToString();
        DamageText.text = PlayerDamage.ToString();
        DiamondText.text = PlayerDiamond.ToString();
        StagesText.text = string.Format("STAGE: {0}", Stage);

    }

    void FixedUpdate()
    {
        // EnemyKill starts at 1, so the first rise comes at 50, after 49 kills; adding one
        // afterwards moves the count off the multiple so the stage rises only once.
        if(EnemyKill % 50 == 0)
        {
            Stage += 1;
            EnemyKill += 1;
        }
    }

    public void AddGold(int gold)
    {
        GameObject _gold = Instantiate(GoldPrefab);
        _gold.transform.position = spawnPoint.position;
        Destroy(_gold, 1.5f);

        PlayerGold += gold;

        SpawnEnemy();
    }

    public void AddDiamond(int diamond)
    {
        GameObject _diamond = Instantiate(DiamondPrefab);
        _diamond.transform.position = spawnPoint.position;
        Destroy(_diamond, 1.1f);

        PlayerDiamond += diamond;
    }

    public void SpawnEnemy()
    {
        // Integer Range excludes the upper bound, so the index is valid for a non-empty array.
        int random = Random.Range(0, EnemyPrefabs.Length);
        GameObject enemy = Instantiate(EnemyPrefabs[random]);

        enemy.transform.position = spawnPoint.position;
    }

    public void UpgradeMinion()
    {
        MinionDamage += 5;
    }

}
