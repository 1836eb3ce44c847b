/*
 * Drives the enemy through the host's scene and checks what it should do. Each test rebuilds the
 * scene with Spawn, sets inspector fields before Awake and Start, then steps frames, hits the
 * enemy or touches a wall, and asserts on the enemy, its fired bullets and the game's shared
 * instances. Unless a test overrides them, the enemy is expected to have dmg 5, fire rates 3 to 5
 * and bullet speed 600.
 */
using UnityEngine;
using Xunit;

// The tests of this class run one at a time, each in a scene of its own.
public class EnemyTests
{
    // Empties the scene, builds it as the example does, sets the enemy's inspector values, then Awake and Start.
    static Enemy Spawn(bool roomCleared, System.Action<Enemy> inspector = null)
    {
        // In the stub, FindObjectsOfType finds only active objects, so this clears the active
        // objects a previous spawn left behind.
        foreach (Transform transform in Object.FindObjectsOfType<Transform>())
            Object.Destroy(transform.gameObject);
        Enemy enemy = Host.BuildScene(roomCleared);
        // A null inspector keeps the values the scene gives the enemy.
        if (inspector != null)
            inspector(enemy);
        // This runs after the overrides, so Awake and Start see them; for example, an sType set
        // here decides which values the enemy takes.
        Host.Start();
        return enemy;
    }

    static Bullet[] Fired()
    {
        // Only Instantiate copies carry the "(Clone)" suffix, so a Bullet object under its plain
        // name is left out. The order follows the scene list, which later tests rely on when they
        // index fired[0] and fired[1].
        return System.Array.FindAll(Object.FindObjectsOfType<Bullet>(), bullet => bullet.gameObject.name == "Bullet(Clone)");
    }

    static void PlayerAt(float x, float y)
    {
        Object.FindObjectOfType<Player>().transform.position = new Vector3(x, y, 0);
    }

    [Fact]
    public void Spawn_StaysAwayInAClearedRoomElseTakesItsShootingTypesValuesAndSprite()
    {
        Assert.False(Spawn(true).gameObject.activeSelf);

        Enemy enemy = Spawn(false);
        Assert.True(enemy.gameObject.activeSelf);
        Assert.Equal(5, enemy.dmg);
        Assert.Equal(3, enemy.minFireRate);
        Assert.Equal(5, enemy.maxFireRate);
        Assert.Equal(600, enemy.bulletSpeed);
        Assert.Equal("Enemy0", enemy.currentSprite.sprite.name);
    }

    [Fact]
    public void Moving_AxisFollowingStepsAlongTheLargerAxisAndFollowingIsFasterNearer()
    {
        Enemy enemy = Spawn(false, e => e.mType = Enemy.movementTypes.axisFollowing);
        Host.Frame(0.02f);
        // Axis following should move 0.05 along +x in 0.02 s, so the larger difference to the
        // player lies on x.
        Assert.Equal(Vector3.right, enemy.targetDir);
        Assert.Equal(new Vector3(0.05f, 0, 0), enemy.transform.position);

        enemy = Spawn(false, e => e.mType = Enemy.movementTypes.following);
        PlayerAt(40, 0);
        Host.Frame(0.02f);
        // Following scales that same step by 1.2 when the player is 40 away and by 1.9 when the
        // player is 5 away, so the enemy moves faster when it is nearer.
        Assert.Equal(0.05f * 1.2f, enemy.transform.position.x, 4);
        // The enemy is reset to the origin so the second step is measured from zero.
        enemy.transform.position = new Vector3(0, 0, 0);
        PlayerAt(5, 0);
        Host.Frame(0.02f);
        Assert.Equal(0.05f * 1.9f, enemy.transform.position.x, 4);
    }

    [Fact]
    public void Shooting_TheAttackEventFiresTargetingBulletsAroundThePlayerWithTheEnemysValues()
    {
        Enemy enemy = Spawn(false, e =>
        {
            e.manualSettings = true;
            e.dmg = 7;
            e.bulletSize = 2;
            e.bulletSpeed = 3;
        });
        Host.Frame(0.5f);
        // Nothing is fired after half a second; after a full second the Attack trigger is expected
        // to be reset and the bullets to exist.
        Assert.Empty(Fired());
        Host.Frame(0.5f);
        Assert.False(enemy.GetComponentInChildren<Animator>().GetBool("Attack"));
        Bullet[] fired = Fired();
        Vector3 toPlayer = Object.FindObjectOfType<Player>().transform.position - enemy.transform.position;
        double[] angles = new double[fired.Length];
        for (int i = 0; i < fired.Length; i++)
        {
            Vector2 velocity = fired[i].GetComponent<Rigidbody2D>().velocity;
            // Each angle is the velocity's heading minus the heading to the player, in degrees,
            // rounded to 3 places; sorting then makes the spread -10, 0, 10 independent of firing
            // order.
            angles[i] = System.Math.Round((System.Math.Atan2(velocity.y, velocity.x) - System.Math.Atan2(toPlayer.y, toPlayer.x)) * 180 / System.Math.PI, 3);
            Assert.Equal(3, ((Vector3)velocity).magnitude, 4);
            Assert.Equal(7, fired[i].dmg);
            Assert.Equal(8, fired[i].range);
            // The scale should equal bulletSize on every axis.
            Assert.Equal(new Vector3(2, 2, 2), fired[i].transform.localScale);
            Assert.Equal("Enemy", fired[i].gameObject.tag);
        }
        System.Array.Sort(angles);
        Assert.Equal(new double[] { -10, 0, 10 }, angles);
    }

    [Fact]
    public void Shooting_DirectionsAndRandomDirectionsPatterns()
    {
        Enemy enemy = Spawn(false, e =>
        {
            e.sType = Enemy.shootingTypes.directions;
            e.dType = Enemy.directionsTypes.upAndDown;
        });
        Host.Frame(1);
        Bullet[] fired = Fired();
        Assert.Equal(2, fired.Length);
        Assert.Equal(enemy.transform.position + new Vector3(0, 0.8f, 0), fired[0].transform.position);
        // The explicit type argument converts the Vector2 velocity to Vector3, so both sides
        // compare as the same type.
        Assert.Equal<Vector3>(new Vector3(0, 600, 0), fired[0].GetComponent<Rigidbody2D>().velocity);
        Assert.Equal<Vector3>(new Vector3(0, -900, 0), fired[1].GetComponent<Rigidbody2D>().velocity);

        Spawn(false, e =>
        {
            e.sType = Enemy.shootingTypes.randomDirections;
            e.bulletAmount = 4;
            e.bulletSpeed = 3;
        });
        Host.Frame(1);
        fired = Fired();
        Assert.Equal(4, fired.Length);
        foreach (Bullet bullet in fired)
            Assert.Equal(3, ((Vector3)bullet.GetComponent<Rigidbody2D>().velocity).magnitude, 4);
    }

    [Fact]
    public void GettingHit_TakesDmgKnocksBackAndFlashesRedBackToTheFirstColour()
    {
        Color first = new Color(0, 0, 1, 1);
        Enemy enemy = Spawn(false, e => e.GetComponentInChildren<SpriteRenderer>().color = first);
        Animator animator = enemy.GetComponentInChildren<Animator>();
        Host.Hit(enemy, 10, new Vector2(3, 4));
        Assert.Equal(20, enemy.hp);
        // hp falls from 30 to 20. The velocity (30, 40) is ten times the hit direction (3, 4),
        // because the stub's AddForce adds the force to velocity at once.
        Assert.Equal(30, enemy.rb.velocity.x, 4);
        Assert.Equal(40, enemy.rb.velocity.y, 4);
        Assert.Equal(Color.red, enemy.currentSprite.color);

        Host.Frame(0.1f);
        // After 0.1 s the tint is 40% of the way from red back to the first colour and the
        // animator is paused; after 0.3 s both are restored.
        Assert.Equal(Color.Lerp(Color.red, first, 0.4f), enemy.currentSprite.color);
        Assert.Equal(0, animator.speed);
        Host.Frame(0.1f);
        Host.Frame(0.1f);
        Assert.Equal(first, enemy.currentSprite.color);
        Assert.Equal(enemy.animSpeed, animator.speed);
    }

    [Fact]
    public void Dying_CountsTheKillOnTheGuiLeavesABoxParticleAndIsGone()
    {
        Enemy enemy = Spawn(false, e => e.hp = 10);
        Host.Hit(enemy, 10, new Vector2(1, 0));
        Assert.Equal(1, GameController.Instance.enemyCount);
        Assert.Equal("1", GameGUI.Instance.magText.text);
        // The stub keeps the destroyed enemy's transform readable, so its position can still be
        // compared with the particle's.
        Assert.Equal(enemy.transform.position, GameObject.Find("BoxParticle(Clone)").transform.position);
        Assert.Null(Object.FindObjectOfType<Enemy>());
    }

    [Fact]
    public void Walls_RandomStaticTurnsAwayFromTheWallItTouches()
    {
        Enemy enemy = Spawn(false);
        // Directions are random, so the checks are repeated. A normal of (-1, 0) means a wall on
        // the right, so x must not be positive; a normal of (0, 1) means a wall below, so y must
        // not be negative.
        for (int i = 0; i < 20; i++)
        {
            Host.Touch(enemy, new Vector2(-1, 0));
            Assert.True(enemy.targetDir.x <= 0);
            Host.Touch(enemy, new Vector2(0, 1));
            Assert.True(enemy.targetDir.y >= 0);
        }
    }

    [Theory]
    [InlineData(Enemy.shootingTypes.directions, 0.2f, 0.6f, 1, 600)]
    [InlineData(Enemy.shootingTypes.axisPenetrations, 4, 6, 2, 600)]
    public void SetEnemy_GivesEachShootingTypeItsValues(Enemy.shootingTypes sType, float minFireRate, float maxFireRate, float bulletSize, float bulletSpeed)
    {
        Enemy enemy = Spawn(false, e => e.sType = sType);
        Assert.Equal(5, enemy.dmg);
        Assert.Equal(minFireRate, enemy.minFireRate);
        Assert.Equal(maxFireRate, enemy.maxFireRate);
        Assert.Equal(bulletSize, enemy.bulletSize);
        Assert.Equal(bulletSpeed, enemy.bulletSpeed);
    }

    [Fact]
    public void UpdateTimers_ActOnlyWhenTheyRunOutAndNotForNonShootersOrWallBouncers()
    {
        Enemy enemy = Spawn(false, e => e.mType = Enemy.movementTypes.axisFollowing);
        PlayerAt(0, 5);
        Host.Frame(0.5f);
        // After 0.5 s the action timer has not run out, so the direction stays right. After 2 more
        // seconds it turns up toward the player at (0, 5), and the timers are drawn anew.
        Assert.Equal(Vector3.right, enemy.targetDir);
        Host.Frame(2);
        Assert.Equal(Vector3.up, enemy.targetDir);
        Assert.InRange(enemy.timeToAction, 1, 2);
        Assert.InRange(enemy.timeToShot, 3, 5);

        enemy = Spawn(false, e =>
        {
            e.sType = Enemy.shootingTypes.nonShooter;
            e.mType = Enemy.movementTypes.wallBouncer;
        });
        float timeToAction = enemy.timeToAction;
        Host.Frame(5);
        // A non-shooting wall bouncer leaves both timers untouched for 5 s and fires nothing.
        Assert.Equal(1, enemy.timeToShot);
        Assert.Equal(timeToAction, enemy.timeToAction);
        Assert.Empty(Fired());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ActionOnImpact_TurnsTowardsThePlayerOnlyWhenSet(bool actionOnImpact)
    {
        Enemy enemy = Spawn(false, e =>
        {
            e.mType = Enemy.movementTypes.axisFollowing;
            e.actionOnImpact = actionOnImpact;
        });
        PlayerAt(0, 5);
        Host.Hit(enemy, 1, new Vector2(1, 0));
        // The hit turns the enemy toward the player only when actionOnImpact is set.
        Assert.Equal(actionOnImpact ? Vector3.up : Vector3.right, enemy.targetDir);
    }
}
