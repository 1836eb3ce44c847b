/*
 * Runs one enemy through a fixed script and prints what it does: 100 frames of 0.02 seconds,
 * listing each new bullet and the enemy's position every 25 frames, then one wall contact, then
 * 10-damage hits, each followed by up to three 0.1-second frames, until no active Enemy is left in
 * the scene, and last the shared counters and what the scene still holds.
 */
using UnityEngine;
using static System.Console;

// Plays Unity's part: the scene, its messages, hits and a wall, then prints what the enemy did.
Enemy enemy = Host.BuildScene(false);
Host.Start();
WriteLine($"spawned at {enemy.transform.position}, heading {enemy.targetDir}, hp {enemy.hp}");

for (int frame = 1; frame <= 100; frame++)
{
    // New objects are appended to the scene as they are created, so the bullets found past this
    // count are the ones fired during this frame.
    int before = Object.FindObjectsOfType<Bullet>().Length;
    Host.Frame(0.02f);
    Bullet[] bullets = Object.FindObjectsOfType<Bullet>();
    for (int i = before; i < bullets.Length; i++)
        WriteLine($"frame {frame}: fired a bullet at {bullets[i].transform.position}, velocity {bullets[i].GetComponent<Rigidbody2D>().velocity}, dmg {bullets[i].dmg}, tag {bullets[i].gameObject.tag}");
    if (frame % 25 == 0)
        WriteLine($"frame {frame}: at {enemy.transform.position}, heading {enemy.targetDir}");
}

Host.Touch(enemy, new Vector2(-1, 0));
WriteLine($"touched a wall on its right: heading {enemy.targetDir}");

while (Object.FindObjectOfType<Enemy>() != null)
{
    Host.Hit(enemy, 10, new Vector2(1, 0));
    WriteLine($"hit: hp {enemy.hp}, velocity {enemy.rb.velocity}, colour {enemy.currentSprite.color}");
    for (int frame = 0; frame < 3 && Object.FindObjectOfType<Enemy>() != null; frame++)
    {
        Host.Frame(0.1f);
        WriteLine($"  colour {enemy.currentSprite.color}");
    }
}
WriteLine($"enemyCount {GameController.Instance.enemyCount}, GUI text \"{GameGUI.Instance.magText.text}\"");
WriteLine($"box particle in the scene: {GameObject.Find("BoxParticle(Clone)") != null}");
WriteLine($"enemy gone: {GameObject.Find("Enemy") == null}");
