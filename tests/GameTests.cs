// One test for each part of the game, and the branches that it rests on, through the start's scene and commands.
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        // Each test reloads the scene, which also clears pending timers and the set of started
        // behaviours.
        Program.Load();
    }

    static EnemyHelper Enemy => Object.FindObjectOfType<EnemyHelper>();

    static string Taps(int count)
    {
        // Returns the screen after the last tap, or null when count is 0.
        string screen = null;
        for (int tap = 0; tap < count; tap++)
        {
            screen = Program.Step("tap");
        }
        return screen;
    }

    [Fact]
    public void StartSpawnsAnEnemyAtStageOne()
    {
        Assert.StartsWith("gold 0  damage 10  diamonds 0  STAGE: 1  enemy 100/100", Program.Screen());
        Assert.Equal(100, Enemy.Health);
    }

    [Fact]
    public void ATapShootsASplashBallThatHurtsTheEnemy()
    {
        Assert.Contains("enemy 90/100", Program.Step("tap"));
        Assert.Equal(90, Enemy.Health);
        Assert.Null(Object.FindObjectOfType<SplashBallHelper>());
    }

    [Fact]
    public void DefeatedEnemiesPayGoldAndOnlyBossesDropDiamonds()
    {
        bool bossKilled = false, normalKilled = false;
        // Runs up to 30 kills until both a boss and a normal enemy have died; each kill takes 10
        // taps of 10 damage against 100 health and pays 10 gold, so after kill 3 the screen shows
        // gold 30.
        for (int kill = 1; kill <= 30 && !(bossKilled && normalKilled); kill++)
        {
            // Set on each new enemy so a drop is certain: a boss must then add exactly one diamond
            // and a normal enemy none.
            Enemy.DiamondChance = 100;
            bool isBoss = Enemy.isBoss;
            int diamonds = Program.Game.PlayerDiamond;
            Assert.Contains("gold " + 10 * kill, Taps(10));
            Assert.Equal(diamonds + (isBoss ? 1 : 0), Program.Game.PlayerDiamond);
            Assert.Equal(100, Enemy.Health);
            bossKilled |= isBoss;
            normalKilled |= !isBoss;
        }
        Assert.True(bossKilled && normalKilled);
    }

    [Fact]
    public void TheFiftiethKillRaisesTheStageAndTheEnemiesHealth()
    {
        // With 49 kills preset, the enemy killed by the next ten taps is the fiftieth.
        Program.Game.EnemyKill = 49;
        Assert.Contains("STAGE: 2", Taps(10));
        Assert.Contains("enemy 200/200", Taps(10));
    }

    [Fact]
    public void TheDamageUpgradeNeedsItsGoldPrice()
    {
        // 99 is one short of the price of 100; paying it leaves gold 0, raises damage to 15 and
        // removes button 0.
        Program.Game.PlayerGold = 99;
        Assert.StartsWith("gold 99  damage 10", Program.Step("click 0"));
        Program.Game.PlayerGold = 100;
        string screen = Program.Step("click 0");
        Assert.StartsWith("gold 0  damage 15", screen);
        Assert.DoesNotContain("button 0", screen);
    }

    [Fact]
    public void AMinionNeedsItsDiamondPrice()
    {
        Program.Game.PlayerGold = 100;
        // 19 diamonds is one short of the minion price of 20.
        Program.Game.PlayerDiamond = 19;
        Program.Step("click 1");
        Assert.Null(Object.FindObjectOfType<MinionHelper>());
        Program.Game.PlayerDiamond = 20;
        Assert.StartsWith("gold 100  damage 10  diamonds 0", Program.Step("click 1"));
        Vector3 position = Object.FindObjectOfType<MinionHelper>().transform.position;
        Assert.InRange(position.x, -4.5f, -2.5f);
        Assert.InRange(position.y, 1f, 2f);
    }

    [Fact]
    public void MinionsHitTheEnemyForTheMinionDamage()
    {
        // 40 diamonds cover the minion upgrade and then the minion, which must take 10 health off
        // the enemy within 2 seconds.
        Program.Game.PlayerDiamond = 40;
        Program.Step("click 2");
        Program.Step("click 1");
        Assert.Contains("enemy 90/100", Program.Step("wait 2"));
    }

    [Fact]
    public void TheMinionUpgradeRaisesItsPriceByFive()
    {
        // The first click pays 20 of 44 and raises the price to 25, so the second click, with 24
        // left, is refused and changes nothing.
        Program.Game.PlayerDiamond = 44;
        Assert.EndsWith("button 2: 5 25", Program.Step("click 2"));
        Assert.Equal(10, Program.Game.MinionDamage);
        Assert.Contains("diamonds 24", Program.Step("click 2"));
        Assert.Equal(10, Program.Game.MinionDamage);
    }
}
