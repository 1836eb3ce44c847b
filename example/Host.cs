using UnityEngine;
using UnityEngine.UI;

// Plays Unity's part for an enemy: builds the scene as the scene file would and sends the engine's messages.
public static class Host
{
    public static Enemy BuildScene(bool roomCleared)
    {
        GameObject controller = new GameObject("GameController");
        controller.AddComponent<GameController>().roomCleared = roomCleared;
        GameObject gui = new GameObject("GameGUI");
        gui.AddComponent<GameGUI>().magText = gui.AddComponent<Text>();
        new GameObject("PlayerState").AddComponent<PlayerState>().localPlayerData.knockBack = 50;
        GameObject player = new GameObject("Player");
        player.AddComponent<Player>();
        player.transform.position = new Vector3(4, 1, 0);

        GameObject bullet = new GameObject("Bullet");
        bullet.AddComponent<Bullet>();
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<SpriteRenderer>();

        GameObject enemyObject = new GameObject("Enemy");
        enemyObject.AddComponent<Rigidbody2D>();
        Enemy enemy = enemyObject.AddComponent<Enemy>();
        enemy.mType = Enemy.movementTypes.randomStatic;
        enemy.sType = Enemy.shootingTypes.targeting;
        enemy.hp = 30;
        enemy.speed = 0.05f;
        enemy.minActionTime = 1;
        enemy.maxActionTime = 2;
        enemy.bulletAmount = 3;
        enemy.range = 8;
        enemy.animSpeed = 1;
        enemy.colorSpeed = 4;
        GameObject look = new GameObject("Sprite");
        look.transform.parent = enemyObject.transform;
        look.AddComponent<SpriteRenderer>();
        look.AddComponent<Animator>();
        return enemy;
    }

    // Awake to every object, then Start, as Unity does when the scene loads.
    public static void Start()
    {
        Send("Awake");
        Send("Start");
    }

    // One frame: FixedUpdate and Update, then the Attack clip's Shoot event where the trigger was set
    // and the Animator runs: one frozen at speed 0, as through the hit flash, plays no clip until it runs again.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Send("FixedUpdate");
        Send("Update");
        foreach (Animator animator in Object.FindObjectsOfType<Animator>())
        {
            if (animator.speed > 0 && animator.GetBool("Attack"))
            {
                animator.ResetTrigger("Attack");
                animator.transform.parent.gameObject.SendMessage("Shoot");
            }
        }
    }

    // A player's bullet flying with that velocity hits the enemy.
    public static void Hit(Enemy enemy, float dmg, Vector2 velocity)
    {
        GameObject shot = new GameObject("PlayerBullet");
        shot.tag = "Player";
        shot.AddComponent<Bullet>().dmg = dmg;
        shot.AddComponent<Rigidbody2D>().velocity = velocity;
        enemy.gameObject.SendMessage("OnTriggerEnter2D", shot.AddComponent<Collider2D>());
        Object.Destroy(shot);
    }

    // The enemy touches a wall whose contact has that normal.
    public static void Touch(Enemy enemy, Vector2 normal)
    {
        Collision2D collision = new Collision2D();
        collision.gameObject = new GameObject("Wall");
        collision.contacts = new[] { new ContactPoint2D { normal = normal } };
        enemy.gameObject.SendMessage("OnCollisionEnter2D", collision);
    }

    static void Send(string message)
    {
        foreach (Transform transform in Object.FindObjectsOfType<Transform>())
            transform.gameObject.SendMessage(message);
    }
}
