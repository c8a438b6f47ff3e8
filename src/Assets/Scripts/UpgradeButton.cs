/*
 * Sets up a shop button as one of three kinds: a gold-priced damage upgrade (both flags false), a
 * diamond-priced minion purchase (isMinion) or a repeatable diamond-priced minion upgrade
 * (isMinionUpgrade). Start fills the labels and icon; OnClick checks GameHelper's currency,
 * deducts the price and applies the effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeButton : MonoBehaviour
{
    public int GoldPrice = 100;
    public int DamageAdd = 5;
    public int DiamondPrice = 20;

    public Text DamageTextUI;
    public Text GoldTextUI;

    public bool isMinion = false;
    public bool isMinionUpgrade = false;

    public GameObject MinionPrefab;

    private GameHelper gameHelper;
    public Image Icon;
    public Sprite imageSprite;
    // Start is called before the first frame update
    void Start()
    {
        DamageTextUI.text = DamageAdd.ToString();
        // If exactly one flag is set, both blocks run and the diamond price, written last, is what
        // shows.
        if(!isMinion || !isMinionUpgrade)
        {
            GoldTextUI.text = GoldPrice.ToString();
        }
        if(isMinion || isMinionUpgrade)
        {
            GoldTextUI.text = DiamondPrice.ToString();
        }
        gameHelper = FindObjectOfType<GameHelper>();

        Icon.sprite = imageSprite;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnClick()
    {
        if(gameHelper.PlayerGold >= GoldPrice && !isMinion && !isMinionUpgrade)
        {
            gameHelper.PlayerGold -= GoldPrice;
            if(!isMinion)
            {
                gameHelper.PlayerDamage += DamageAdd;
            }
            
            if(!isMinion)
            {
                // The damage upgrade is single-use: the button removes itself after purchase.
                Destroy(gameObject);
            }
        }

        if(isMinion && !isMinionUpgrade && gameHelper.PlayerDiamond >= DiamondPrice)
        {
            gameHelper.PlayerDiamond -= DiamondPrice;

            GameObject minion = Instantiate(MinionPrefab);
            minion.transform.position = new Vector3(Random.Range(-4.5f, -2.5f), Random.Range(1f, 2f), 0);
        }

        if(isMinionUpgrade && gameHelper.PlayerDiamond >= DiamondPrice)
        {
            gameHelper.PlayerDiamond -= DiamondPrice;
            // Each minion upgrade raises the next price by 5, for example 20, then 25, then 30.
            DiamondPrice += 5;
            GoldTextUI.text = DiamondPrice.ToString();
            gameHelper.UpgradeMinion();
        }
    }
}
