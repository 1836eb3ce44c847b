using UnityEngine;
using Xunit;

// The tests of this class run one at a time, each in a scene of its own.
public class EnemyTests
{
    // Empties the scene, builds it as the example does, sets the enemy's inspector values, then Awake and Start.
    static Enemy Spawn(bool roomCleared, System.Action<Enemy> inspector = null)
    {
        foreach (Transform transform in Object.FindObjectsOfType<Transform>())
            Object.Destroy(transform.gameObject);
        Enemy enemy = Host.BuildScene(roomCleared);
        if (inspector != null)
            inspector(enemy);
        Host.Start();
        return enemy;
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
        Assert.Equal(2, enemy.bulletSpeed);
        Assert.Equal("Enemy0", enemy.currentSprite.sprite.name);
    }
}
