/*
 * Runs one enemy in a 2D scene: it moves by a chosen pattern, fires bullet clones in fixed
 * spreads, and loses hp with knockback and a red flash when hit. Start gathers references, applies
 * preset stats and sets a first heading through Action. Update then counts down the shot and
 * action timers and fades the hit tint. Action writes targetDir or adds a force, and Move, run
 * from FixedUpdate, reads targetDir to step the Rigidbody2D, so the two share that field.
 * Collision callbacks narrow the minX..maxY ranges for a single Action call so the new random
 * heading leans with the contact normal.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Start reads a Rigidbody2D from this object and an Animator and SpriteRenderer from it or its
/// children without null checks, so all three must exist for the enemy to run.
/// </summary>
public class Enemy : MonoBehaviour
{
    /// <summary>
    /// Selects the Shoot branch and the SetEnemy preset. For nonShooter, Update does not count the
    /// shot timer down, so it stays at the 1.0 set in Start and the Attack trigger is not set.
    /// </summary>
    public enum shootingTypes
    {
        directions, targeting, axisPenetrations, nonShooter, randomDirections
    }
    /// <summary>
    /// Only read by Shoot when sType is directions; it fixes how many bullets spawn and along which
    /// axes.
    /// </summary>
    public enum directionsTypes
    {
        oneRandomAxis, oneMovementAxis, upAndDown, leftAndRight,
        twoShotBasedOnAxis, twoShotRandomAxis, fourAxis, X, eight, sixTeen
    }
    /// <summary>
    /// Selects both the per-step motion in Move and the retargeting in Action. For wallBouncer,
    /// Update does not count the action timer down, so it picks a new heading only when Action runs
    /// from Start, a collision or a hit with actionOnImpact.
    /// </summary>
    public enum movementTypes
    {
        randomBounces, randomStatic, randomAxis, axisFollowing, followingStatic, following, randomStaticSpeedStatic, wallBouncer, targetingBouncer
    }

    public shootingTypes sType;
    public directionsTypes dType;
    public movementTypes mType;
    /// <summary>
    /// When true, SetEnemy returns at once and the inspector values for damage, fire rate, bullet
    /// size and bullet speed stay as set.
    /// </summary>
    public bool manualSettings;
    public float drag;
    /// <summary>
    /// Copied onto the bullet template in Shoot. The SetEnemy preset overwrites it for the
    /// directions, targeting and axisPenetrations types unless manualSettings is set.
    /// </summary>
    public float dmg;
    /// <summary>
    /// Bounds in seconds for the random delay between Attack triggers; float Random.Range can
    /// return either end, e.g. 0.2 to 0.6 for the directions preset.
    /// </summary>
    public float minFireRate;
    public float maxFireRate;
    /// <summary>
    /// Bounds for the force magnitude that Action adds for randomBounces and targetingBouncer.
    /// </summary>
    public float minBounceForce;
    public float maxBounceForce;
    /// <summary>
    /// Bounds in seconds for the delay before the next timed Action call.
    /// </summary>
    public float minActionTime;
    public float maxActionTime;
    /// <summary>
    /// Uniform scale written to the bullet template, so every clone from the same Shoot call gets
    /// it.
    /// </summary>
    public float bulletSize;
    /// <summary>
    /// Bullet count for targeting and randomDirections. Targeting handles 1 to 6 by name and treats
    /// any other value, including 0, as a seven-bullet fan.
    /// </summary>
    public int bulletAmount;
    /// <summary>
    /// Force multiplier for each spawned bullet. The axis patterns scale it by 1.5 for most
    /// directions, so 600 gives 900 for those shots.
    /// </summary>
    public float bulletSpeed;
    /// <summary>
    /// Reduced by each Player-tagged trigger hit; the enemy dies once it reaches 0 or below.
    /// </summary>
    public float hp;
    /// <summary>
    /// Copied to the bullet template's range in Shoot.
    /// </summary>
    public float range;
    /// <summary>
    /// Distance per physics step that Move adds to the position. It is not scaled by time, so real
    /// speed depends on the fixed timestep: 0.1 at the default 50 steps per second is 5 units per
    /// second.
    /// </summary>
    public float speed;
    /// <summary>
    /// Heading written by Action, and every step by Move for following. Move and the axis-based
    /// patterns in Shoot read it. It is not normalized for randomStatic.
    /// </summary>
    public Vector3 targetDir;

    /// <summary>
    /// While true, FixedUpdate skips Move and Action returns without changing anything.
    /// </summary>
    public bool stunned;
    /// <summary>
    /// When true, each damaging hit calls Action, so the enemy re-rolls its heading or bounce force
    /// on impact.
    /// </summary>
    public bool actionOnImpact;

    /// <summary>
    /// Index into the array loaded from the enemy sprite folder in Start; the entry must be a
    /// Sprite or the cast there throws.
    /// </summary>
    public int spriteNr;
    /// <summary>
    /// Animator playback speed. Update sets the animator to 0 during the hit flash and restores
    /// this value afterwards.
    /// </summary>
    public float animSpeed;
    /// <summary>
    /// Countdown in seconds to the next Attack trigger; starts at 1.0 in Start.
    /// </summary>
    public float timeToShot;
    /// <summary>
    /// Countdown in seconds to the next timed Action call.
    /// </summary>
    public float timeToAction;
    public SpriteRenderer currentSprite;
    /// <summary>
    /// Sprite tint captured in Start before any hit; it is the end colour of the hit fade.
    /// </summary>
    public Color origCol;
    /// <summary>
    /// True while the red-to-original fade is running in Update.
    /// </summary>
    public bool hitIndicated;
    /// <summary>
    /// Fade rate per second; the fade lasts about 1 / colorSpeed seconds, e.g. 0.25 s at 4.
    /// </summary>
    public float colorSpeed;
    /// <summary>
    /// Fade progress from 0 (red) to 1 (origCol), clamped to 1 when the fade ends.
    /// </summary>
    public float hitIndicationValue;
    /// <summary>
    /// When true, Start re-rolls sType before the preset is applied.
    /// </summary>
    public bool randomizeEnemy;
    public bool atkAnimOngoing;

    /// <summary>
    /// Scene object named Bullet used as a template: Shoot edits it in place and then clones it, so
    /// clones carry the values set just before.
    /// </summary>
    public GameObject bullet;
    public Rigidbody2D rb;
    public GameController gc;

    public Sprite idleSprite;
    public Sprite atkSprite;
    /// <summary>
    /// Everything loaded from the enemy sprite folder; only the entry at spriteNr is used.
    /// </summary>
    private Object[] sprites;
    public GameObject boxParticle;
    public Player player;
    /// <summary>
    /// Ranges for each random heading component. They stay at -1..1 except inside a collision
    /// callback, which narrows one side to 0 for a single Action call.
    /// </summary>
    private float minX;
    private float maxX;
    private float minY;
    private float maxY;
    /// <summary>
    /// Found on this object or a child; Update sets its Attack trigger when the shot timer runs
    /// out.
    /// </summary>
    private Animator _animator;

    void Start()
    {
        // In a cleared room the enemy is switched off before any setup, so none of the fields
        // below are filled and Update does not run on the inactive object.
        if (GameController.Instance.roomCleared)
        {
            gameObject.SetActive(false);
            return;
        }
        // Full ranges so the first Action can pick any heading.
        minX = -1;
        maxX = 1;
        minY = -1;
        maxY = 1;
        _animator = GetComponentInChildren<Animator>();
        // Starts the animator at animSpeed; the hit fade drops it to 0 and returns it to this
        // value.
        _animator.speed = animSpeed;
        // Found before Action below, since several movement types read the player position there.
        player = FindObjectOfType<Player>();
        // The idle and attack sprites both take the same entry. The cast throws if spriteNr is out
        // of range or points at a non-Sprite asset.
        sprites = Resources.LoadAll("Sprites/Characters/NewEnemies");
        idleSprite = (Sprite)sprites[spriteNr];
        atkSprite = (Sprite)sprites[spriteNr];
        boxParticle = Resources.Load<GameObject>("Prefabs/Particles/BoxParticle");
        // Takes the scene object called Bullet as the template for Shoot, so clones are made from
        // that object.
        bullet = GameObject.Find("Bullet");
        stunned = false;
        // rb is set here, before FixedUpdate first runs Move.
        rb = GetComponent<Rigidbody2D>();
        gc = FindObjectOfType<GameController>();

        // Re-rolling happens before SetEnemy so the preset matches the new sType.
        if (randomizeEnemy)
        {
            RandomizeEnemy();
        }
        SetEnemy();

        // Fixed first delay: for shooters, the first Attack trigger comes one second after Start.
        timeToShot = 1.0f;
        // Action re-rolls this timer again at its end. stunned was just set to false, so Action
        // runs fully and its roll is the one that stands.
        RandomizeTimeToNextAction();
        // Sets the first heading or force so Move has a direction from the first physics step.
        Action();
        // origCol is read here, before any hit, so the fade returns to the untinted colour.
        currentSprite = GetComponentInChildren<SpriteRenderer>();
        origCol = currentSprite.color;

        currentSprite.sprite = idleSprite;
    }

    /// <summary>
    /// Per-frame timers and the hit flash; movement itself happens in FixedUpdate.
    /// </summary>
    void Update()
    {
        if (sType != shootingTypes.nonShooter)
            timeToShot -= Time.deltaTime;
        if (mType != movementTypes.wallBouncer)
            timeToAction -= Time.deltaTime;

        // When the countdown reaches zero, a new delay is drawn before the Attack trigger is set,
        // so the trigger fires once per delay.
        if (timeToShot <= 0)
        {
            RandomizeTimeToNextShot();
            _animator.SetTrigger("Attack");
        }
        // Action re-rolls the timer itself unless it returns early for stunned. The roll after it
        // keeps a stunned enemy from entering this branch every frame.
        if (timeToAction <= 0)
        {
            Action();
            RandomizeTimeToNextAction();
        }

        // Exact red is the signal from OnTriggerEnter2D: it restarts the fade at 0 and freezes the
        // animator. After one frame of lerping the colour is no longer exactly red, so the fade
        // does not restart until the next hit.
        if (currentSprite.color == Color.red)
        {
            hitIndicationValue = 0;
            hitIndicated = true;
            _animator.speed = 0;
        }
        if (hitIndicated)
        {
            // Example: with colorSpeed 4 and a 60 fps frame (about 0.0167 s), the value grows by
            // about 0.067 per frame and passes 1 after roughly 15 frames.
            hitIndicationValue += Time.deltaTime * colorSpeed;
            // Past 1 the fade ends. The value is clamped so the last lerp lands exactly on
            // origCol, and the animator resumes at animSpeed.
            if (hitIndicationValue > 1)
            {
                hitIndicated = false;
                _animator.speed = animSpeed;
                hitIndicationValue = 1;
            }
            currentSprite.color = Color.Lerp(Color.red, origCol, hitIndicationValue);
        }
    }

    /// <summary>
    /// Movement runs on the physics step because Move uses Rigidbody2D.MovePosition. A stunned
    /// enemy is not moved here but still takes knockback forces from hits.
    /// </summary>
    void FixedUpdate()
    {
        if (!stunned)
        {
            Move();
        }
    }

    /// <summary>
    /// Steps the body by targetDir * speed for the directed types. randomBounces and
    /// targetingBouncer have no case here and move only from forces added in Action.
    /// </summary>
    public void Move()
    {
        switch (mType)
        {
            case movementTypes.axisFollowing:
                rb.MovePosition(transform.position + targetDir * speed);
                break;
            case movementTypes.following:
                targetDir = (player.transform.position - transform.position).normalized;
                // following re-aims every step and scales speed by 1 + (50 - distance) / 50: at
                // distance 10 the factor is 1.8, at 50 it is 1, and it reaches 0 at 100.
                rb.MovePosition(transform.position + targetDir * speed * (1 + (50 - Vector3.Distance(transform.position, player.transform.position)) / 50));
                break;
            case movementTypes.followingStatic:
                rb.MovePosition(transform.position + targetDir * speed);
                break;
            case movementTypes.randomAxis:
                rb.MovePosition(transform.position + targetDir * speed);
                break;
            // randomStatic uses the unnormalized heading from Action, so its speed varies: a
            // heading of (0.3, -0.4) has length 0.5 and moves at half speed.
            case movementTypes.randomStatic:
                rb.MovePosition(transform.position + targetDir * speed);
                break;
            case movementTypes.randomStaticSpeedStatic:
                rb.MovePosition(transform.position + targetDir * speed);
                break;
            case movementTypes.wallBouncer:
                rb.MovePosition(transform.position + targetDir * speed);
                break;
            default:
                break;
        }
    }

    void RandomizeEnemy()
    {
        // Integer Random.Range excludes the upper bound, so this yields 0 or 1, which gives
        // directions or targeting only.
        sType = (shootingTypes)Random.Range(0, 2);
    }

    /// <summary>
    /// Draws the next shot delay between minFireRate and maxFireRate, with both ends possible.
    /// </summary>
    void RandomizeTimeToNextShot()
    {
        timeToShot = Random.Range(minFireRate, maxFireRate);
    }

    void RandomizeTimeToNextAction()
    {
        timeToAction = Random.Range(minActionTime, maxActionTime);
    }

    /// <summary>
    /// Applies fixed stats per shooting type unless manualSettings is set. nonShooter and
    /// randomDirections have no preset and keep inspector values, and bulletAmount, range and hp
    /// are never touched here.
    /// </summary>
    void SetEnemy()
    {
        if (manualSettings)
            return;
        switch (sType)
        {
            // Directions shooters fire often, 0.2 to 0.6 s apart, with normal-size bullets.
            case shootingTypes.directions:
                dmg = 5;
                minFireRate = 0.2f;
                maxFireRate = 0.6f;
                bulletSize = 1;
                bulletSpeed = 600;
                break;
            case shootingTypes.targeting:
                dmg = 5;
                minFireRate = 3;
                maxFireRate = 5;
                bulletSize = 1;
                bulletSpeed = 600;
                break;
            // axisPenetrations fires slowest, 4 to 6 s apart, with bullets scaled to 2.
            case shootingTypes.axisPenetrations:
                dmg = 5;
                minFireRate = 4;
                maxFireRate = 6;
                bulletSize = 2;
                bulletSpeed = 600;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Picks a new heading or applies a force for the current movement type, then re-rolls the
    /// action timer. It is called from Start, the timed branch in Update, both collision callbacks,
    /// and hits with actionOnImpact.
    /// </summary>
    public void Action()
    {
        if (stunned)
            return;
        switch (mType)
        {
            case movementTypes.axisFollowing:
                // Moves along whichever axis has the larger gap to the player, and a tie goes
                // horizontal. Example: a player 3 units right and 5 up gives up.
                if (Mathf.Abs(player.transform.position.x - transform.position.x) < Mathf.Abs(player.transform.position.y - transform.position.y))
                {
                    if (player.transform.position.y > transform.position.y)
                    {
                        targetDir = Vector3.up;
                    }
                    else
                    {
                        targetDir = Vector3.down;
                    }
                }
                else
                {
                    if (player.transform.position.x > transform.position.x)
                    {
                        targetDir = Vector3.right;
                    }
                    else
                    {
                        targetDir = Vector3.left;
                    }
                }
                break;
            case movementTypes.followingStatic:
                // followingStatic aims at the player once per Action and keeps that heading
                // between calls, while following re-aims every step in Move.
                targetDir = (player.transform.position - transform.position).normalized;
                break;
            case movementTypes.randomAxis:
                // Integer range 1..4, one case per cardinal direction.
                int random = Random.Range(1, 5);
                switch (random)
                {
                    case 1:
                        targetDir = Vector3.up;
                        break;
                    case 2:
                        targetDir = Vector3.down;
                        break;
                    case 3:
                        targetDir = Vector3.left;
                        break;
                    case 4:
                        targetDir = Vector3.right;
                        break;
                    default:
                        break;
                }
                // These overrides only apply during a collision callback, the only time a bound is
                // 0. x is checked first, so on a corner contact the horizontal direction wins.
                // Example: a contact normal of (1, 0) sets minX to 0 and forces right.
                if (minX == 0)
                {
                    targetDir = Vector3.right;
                }
                else if (maxX == 0)
                {
                    targetDir = Vector3.left;
                }
                else if (minY == 0)
                {
                    targetDir = Vector3.up;
                }
                else if (maxY == 0)
                {
                    targetDir = Vector3.down;
                }
                break;
            case movementTypes.randomBounces:
                // Each component is drawn from its own range and the vector is not normalized, so
                // the push ranges from zero up to about 1.41 times the drawn force.
                GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(minX, maxX), Random.Range(minY, maxY)) * Random.Range(minBounceForce, maxBounceForce));
                break;
            case movementTypes.targetingBouncer:
                // Pushes toward the player along a normalized direction, so the push equals the
                // drawn force.
                GetComponent<Rigidbody2D>().AddForce((player.transform.position - transform.position).normalized * Random.Range(minBounceForce, maxBounceForce));
                break;
            case movementTypes.randomStatic:
                // Not normalized, so Move's step scales with this vector's length, from 0 up to
                // about 1.41.
                targetDir = new Vector3(Random.Range(minX, maxX), Random.Range(minY, maxY), 0);
                break;
            case movementTypes.randomStaticSpeedStatic:
                targetDir = new Vector3(Random.Range(minX, maxX), Random.Range(minY, maxY), 0);
                // Normalized so Move covers the same distance each step whatever the heading.
                targetDir = Vector3.Normalize(targetDir);
                break;
            case movementTypes.wallBouncer:
                // Same normalized random heading as randomStaticSpeedStatic; inside a collision
                // callback the narrowed ranges make it lean with the contact normal.
                targetDir = new Vector3(Random.Range(minX, maxX), Random.Range(minY, maxY), 0);
                targetDir = Vector3.Normalize(targetDir);
                break;
            default:
                break;
        }
        // Runs after every movement type, so any call, including one from a collision, restarts
        // the action countdown.
        RandomizeTimeToNextAction();
    }

    /// <summary>
    /// Sets up the bullet template, then spawns clones by sType and dType and gives each clone one
    /// force push. The template values are written just before cloning in the same call, so each
    /// volley carries this enemy's values even when other enemies write the same template.
    /// </summary>
    public void Shoot()
    {
        bullet.GetComponent<Bullet>().dmg = dmg;
        bullet.GetComponent<Bullet>().range = range;

        // The template turns red, takes bulletSize as a uniform scale and the Enemy tag, and every
        // clone below copies these.
        bullet.GetComponent<SpriteRenderer>().material.SetColor("_Color", Color.red);
        bullet.transform.localScale = new Vector3(bulletSize, bulletSize, bulletSize);
        bullet.tag = "Enemy";
        switch (sType)
        {
            case shootingTypes.directions:
                switch (dType)
                {
                    case directionsTypes.oneRandomAxis:
                        // Integer 0..3 picks one of four axes. The up shot uses bulletSpeed, while
                        // the other three use 1.5 times it.
                        int tmp = Random.Range(0, 4);
                        if (tmp == 0)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed);
                        }
                        else if (tmp == 1)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        }
                        else if (tmp == 2)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        }
                        else if (tmp == 3)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                        }
                        break;
                    case directionsTypes.oneMovementAxis:
                        // Compared with the cardinal vectors that axisFollowing and randomAxis
                        // set. Any other heading, including diagonals and zero, falls through to
                        // the right-hand shot.
                        if (targetDir == Vector3.up)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed);
                        }
                        else if (targetDir == Vector3.down)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        }
                        else if (targetDir == Vector3.left)
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        }
                        else
                        {
                            GameObject firedBullet =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBullet.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                        }
                        break;
                    case directionsTypes.leftAndRight:
                        // Two horizontal shots, each 0.8 units to the side, both at 1.5 times
                        // bulletSpeed.
                        GameObject firedBulletLeftAndRight = 
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletLeftAndRight.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                        firedBulletLeftAndRight = 
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletLeftAndRight.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        break;
                    case directionsTypes.upAndDown:
                        // Vertical pair: the upward shot uses plain bulletSpeed and the downward
                        // one 1.5 times it.
                        GameObject firedBulletUpAndDown =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletUpAndDown.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed);
                        firedBulletUpAndDown =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletUpAndDown.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        break;
                    case directionsTypes.twoShotBasedOnAxis:
                        // Vertical pair when the heading is up or down, otherwise a horizontal
                        // pair.
                        if (targetDir == Vector3.up || targetDir == Vector3.down)
                        {
                            GameObject firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed);
                            firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        }
                        else
                        {
                            GameObject firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                            firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        }
                        break;
                    case directionsTypes.twoShotRandomAxis:
                        // 0 or 1 with equal chance: 1 gives the vertical pair, 0 the horizontal
                        // pair.
                        int random = Random.Range(0, 2);
                        if (random == 1)
                        {
                            GameObject firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed);
                            firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        }
                        else
                        {
                            GameObject firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                            firedBulletTwoBasedOnAxis =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                            firedBulletTwoBasedOnAxis.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        }
                        break;
                    case directionsTypes.fourAxis:
                        // All four spawn at the enemy's centre with no offset.
                        GameObject firedBulletFour =
                        Instantiate(bullet, new Vector3(transform.position.x, transform.position.y , transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletFour.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed);
                        firedBulletFour =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y , transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletFour.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                        firedBulletFour =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y , transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletFour.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        firedBulletFour =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y , transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletFour.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        break;
                    case directionsTypes.X:
                        // The diagonal vectors are not normalized, so each push is about 1.41
                        // times bulletSpeed, about 849 at 600.
                        GameObject firedBulletX =
                        Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletX.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 1) * bulletSpeed);
                        firedBulletX =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletX.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, -1) * bulletSpeed);
                        firedBulletX =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletX.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, -1) * bulletSpeed);
                        firedBulletX =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletX.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 1) * bulletSpeed);
                        break;
                    case directionsTypes.eight:
                        // Cardinals get 1.5 times bulletSpeed (900 at 600) and diagonals about
                        // 1.41 times (about 849), so the ring is close to even.
                        GameObject firedBulletEight =
                        Instantiate(bullet, new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * bulletSpeed * 1.5f);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 1) * bulletSpeed);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, 0) * bulletSpeed * 1.5f);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x + 0.8f, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(1, -1) * bulletSpeed);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1) * bulletSpeed * 1.5f);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y - 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, -1) * bulletSpeed);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 0) * bulletSpeed * 1.5f);
                        firedBulletEight =
                            Instantiate(bullet, new Vector3(transform.position.x - 0.8f, transform.position.y + 0.8f, transform.position.z), Quaternion.identity) as GameObject;
                        firedBulletEight.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1, 1) * bulletSpeed);
                        break;
                    default:
                        break;
                }
                break;
            case shootingTypes.targeting:
                // The direction is normalized, so every targeted bullet gets exactly bulletSpeed.
                // Spawn points sit 0.8 units out along each bullet's own direction.
                if (bulletAmount == 1)
                {
                    Vector3 directionToTarget = (player.transform.position - transform.position).normalized;
                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                }
                else if (bulletAmount == 2)
                {
                    Vector3 directionToTargetBase = (player.transform.position - transform.position).normalized;
                    Vector3 directionToTarget = directionToTargetBase;
                    Vector3 directionToTarget2 = directionToTargetBase;

                    // Two bullets straddle the aim line at 5 degrees each side, with none on it.
                    directionToTarget = Quaternion.AngleAxis(-5, Vector3.back) * directionToTarget;
                    directionToTarget2 = Quaternion.AngleAxis(5, Vector3.back) * directionToTarget2;

                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                    var currentBullet2 = Instantiate(bullet, transform.position + directionToTarget2 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet2.GetComponent<Rigidbody2D>().AddForce(directionToTarget2 * bulletSpeed);
                }
                else if (bulletAmount == 3)
                {
                    Vector3 directionToTargetBase = (player.transform.position - transform.position).normalized;
                    Vector3 directionToTarget = directionToTargetBase;
                    Vector3 directionToTarget2 = directionToTargetBase;
                    Vector3 directionToTarget3 = directionToTargetBase;

                    // Three bullets: one straight at the player and one 10 degrees to each side;
                    // directionToTarget3 is left unrotated.
                    directionToTarget = Quaternion.AngleAxis(-10, Vector3.back) * directionToTarget;
                    directionToTarget2 = Quaternion.AngleAxis(10, Vector3.back) * directionToTarget2;

                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                    var currentBullet2 = Instantiate(bullet, transform.position + directionToTarget2 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet2.GetComponent<Rigidbody2D>().AddForce(directionToTarget2 * bulletSpeed);
                    var currentBullet3 = Instantiate(bullet, transform.position + directionToTarget3 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet3.GetComponent<Rigidbody2D>().AddForce(directionToTarget3 * bulletSpeed);
                }
                else if (bulletAmount == 4)
                {
                    Vector3 directionToTargetBase = (player.transform.position - transform.position).normalized;
                    Vector3 directionToTarget = directionToTargetBase;
                    Vector3 directionToTarget2 = directionToTargetBase;
                    Vector3 directionToTarget3 = directionToTargetBase;
                    Vector3 directionToTarget4 = directionToTargetBase;

                    // Four bullets at 5 and 15 degrees each side, with none on the aim line.
                    directionToTarget = Quaternion.AngleAxis(-5, Vector3.back) * directionToTarget;
                    directionToTarget2 = Quaternion.AngleAxis(5, Vector3.back) * directionToTarget2;

                    directionToTarget3 = Quaternion.AngleAxis(15, Vector3.back) * directionToTarget3;
                    directionToTarget4 = Quaternion.AngleAxis(-15, Vector3.back) * directionToTarget4;

                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                    var currentBullet2 = Instantiate(bullet, transform.position + directionToTarget2 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet2.GetComponent<Rigidbody2D>().AddForce(directionToTarget2 * bulletSpeed);
                    var currentBullet3 = Instantiate(bullet, transform.position + directionToTarget3 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet3.GetComponent<Rigidbody2D>().AddForce(directionToTarget3 * bulletSpeed);
                    var currentBullet4 = Instantiate(bullet, transform.position + directionToTarget4 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet4.GetComponent<Rigidbody2D>().AddForce(directionToTarget4 * bulletSpeed);

                }
                else if (bulletAmount == 5)
                {
                    Vector3 directionToTargetBase = (player.transform.position - transform.position).normalized;
                    Vector3 directionToTarget = directionToTargetBase;
                    Vector3 directionToTarget2 = directionToTargetBase;
                    Vector3 directionToTarget3 = directionToTargetBase;
                    Vector3 directionToTarget4 = directionToTargetBase;
                    Vector3 directionToTarget5 = directionToTargetBase;

                    // Five bullets: the centre one plus 10 and 20 degrees each side.
                    directionToTarget = Quaternion.AngleAxis(-10, Vector3.back) * directionToTarget;
                    directionToTarget2 = Quaternion.AngleAxis(10, Vector3.back) * directionToTarget2;

                    directionToTarget3 = Quaternion.AngleAxis(20, Vector3.back) * directionToTarget3;
                    directionToTarget4 = Quaternion.AngleAxis(-20, Vector3.back) * directionToTarget4;

                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                    var currentBullet2 = Instantiate(bullet, transform.position + directionToTarget2 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet2.GetComponent<Rigidbody2D>().AddForce(directionToTarget2 * bulletSpeed);
                    var currentBullet3 = Instantiate(bullet, transform.position + directionToTarget3 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet3.GetComponent<Rigidbody2D>().AddForce(directionToTarget3 * bulletSpeed);
                    var currentBullet4 = Instantiate(bullet, transform.position + directionToTarget4 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet4.GetComponent<Rigidbody2D>().AddForce(directionToTarget4 * bulletSpeed);
                    var currentBullet5 = Instantiate(bullet, transform.position + directionToTarget5 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet5.GetComponent<Rigidbody2D>().AddForce(directionToTarget5 * bulletSpeed);

                }
                else if (bulletAmount == 6)
                {
                    Vector3 directionToTargetBase = (player.transform.position - transform.position).normalized;
                    Vector3 directionToTarget = directionToTargetBase;
                    Vector3 directionToTarget2 = directionToTargetBase;
                    Vector3 directionToTarget3 = directionToTargetBase;
                    Vector3 directionToTarget4 = directionToTargetBase;
                    Vector3 directionToTarget5 = directionToTargetBase;

                    // Six bullets at 5, 15 and 25 degrees each side; the sixth direction is built
                    // from the base direction.
                    directionToTarget = Quaternion.AngleAxis(-5, Vector3.back) * directionToTarget;
                    directionToTarget2 = Quaternion.AngleAxis(5, Vector3.back) * directionToTarget2;

                    directionToTarget3 = Quaternion.AngleAxis(15, Vector3.back) * directionToTarget3;
                    directionToTarget4 = Quaternion.AngleAxis(-15, Vector3.back) * directionToTarget4;

                    directionToTarget5 = Quaternion.AngleAxis(25, Vector3.back) * directionToTarget5;
                    var directionToTarget6 = Quaternion.AngleAxis(-25, Vector3.back) * directionToTargetBase;

                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                    var currentBullet2 = Instantiate(bullet, transform.position + directionToTarget2 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet2.GetComponent<Rigidbody2D>().AddForce(directionToTarget2 * bulletSpeed);
                    var currentBullet3 = Instantiate(bullet, transform.position + directionToTarget3 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet3.GetComponent<Rigidbody2D>().AddForce(directionToTarget3 * bulletSpeed);
                    var currentBullet4 = Instantiate(bullet, transform.position + directionToTarget4 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet4.GetComponent<Rigidbody2D>().AddForce(directionToTarget4 * bulletSpeed);
                    var currentBullet5 = Instantiate(bullet, transform.position + directionToTarget5 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet5.GetComponent<Rigidbody2D>().AddForce(directionToTarget5 * bulletSpeed);
                    var currentBullet6 = Instantiate(bullet, transform.position + directionToTarget6 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet6.GetComponent<Rigidbody2D>().AddForce(directionToTarget6 * bulletSpeed);
                }
                else
                {
                    // Any other bulletAmount, including 0 or above 6, fires seven: the centre plus
                    // 10, 20 and 30 degrees each side.
                    Vector3 directionToTargetBase = (player.transform.position - transform.position).normalized;
                    Vector3 directionToTarget = directionToTargetBase;
                    Vector3 directionToTarget2 = directionToTargetBase;
                    Vector3 directionToTarget3 = directionToTargetBase;
                    Vector3 directionToTarget4 = directionToTargetBase;
                    Vector3 directionToTarget5 = directionToTargetBase;
                    Vector3 directionToTarget6 = directionToTargetBase;
                    Vector3 directionToTarget7 = directionToTargetBase;

                    directionToTarget = Quaternion.AngleAxis(-10, Vector3.back) * directionToTarget;
                    directionToTarget2 = Quaternion.AngleAxis(10, Vector3.back) * directionToTarget2;

                    directionToTarget3 = Quaternion.AngleAxis(20, Vector3.back) * directionToTarget3;
                    directionToTarget4 = Quaternion.AngleAxis(-20, Vector3.back) * directionToTarget4;

                    directionToTarget5 = Quaternion.AngleAxis(30, Vector3.back) * directionToTarget5;
                    directionToTarget6 = Quaternion.AngleAxis(-30, Vector3.back) * directionToTarget6;

                    var currentBullet = Instantiate(bullet, transform.position + directionToTarget * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet.GetComponent<Rigidbody2D>().AddForce(directionToTarget * bulletSpeed);
                    var currentBullet2 = Instantiate(bullet, transform.position + directionToTarget2 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet2.GetComponent<Rigidbody2D>().AddForce(directionToTarget2 * bulletSpeed);
                    var currentBullet3 = Instantiate(bullet, transform.position + directionToTarget3 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet3.GetComponent<Rigidbody2D>().AddForce(directionToTarget3 * bulletSpeed);
                    var currentBullet4 = Instantiate(bullet, transform.position + directionToTarget4 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet4.GetComponent<Rigidbody2D>().AddForce(directionToTarget4 * bulletSpeed);
                    var currentBullet5 = Instantiate(bullet, transform.position + directionToTarget5 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet5.GetComponent<Rigidbody2D>().AddForce(directionToTarget5 * bulletSpeed);
                    var currentBullet6 = Instantiate(bullet, transform.position + directionToTarget6 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet6.GetComponent<Rigidbody2D>().AddForce(directionToTarget6 * bulletSpeed);
                    var currentBullet7 = Instantiate(bullet, transform.position + directionToTarget7 * 0.8f, Quaternion.identity) as GameObject;
                    currentBullet7.GetComponent<Rigidbody2D>().AddForce(directionToTarget7 * bulletSpeed);
                }
                break;
            case shootingTypes.randomDirections:
                // One bullet per bulletAmount, none when it is 0 or less. Each axis is drawn in
                // -1..1 and then normalized, so all bullets get the same push.
                for (int i = 0; i < bulletAmount; i++)
                {
                    var randomDirection = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0).normalized;
                    var firedbullet = Instantiate(bullet, transform.position + randomDirection * 0.8f, Quaternion.identity) as GameObject;
                    firedbullet.GetComponent<Rigidbody2D>().AddForce(randomDirection * bulletSpeed);
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Handles a trigger hit from a Player-tagged object whose Bullet component holds the damage.
    /// The hp &gt; 0 guard stops a second hit from rerunning the death steps before Destroy takes
    /// effect at the end of the frame.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && hp > 0)
        {
            hp -= other.gameObject.GetComponent<Bullet>().dmg;
            // Exact red is what Update looks for to start the fade.
            currentSprite.color = Color.red;
            // Knockback follows the hitting object's travel direction, scaled by the player's
            // knockBack value.
            rb.AddForce(new Vector2(other.GetComponent<Rigidbody2D>().velocity.normalized.x, other.GetComponent<Rigidbody2D>().velocity.normalized.y) * PlayerState.Instance.localPlayerData.knockBack);
            if (hp <= 0)
            {
                // Death raises the controller's enemyCount, refreshes the GUI text and leaves a
                // particle burst at this position.
                gc.enemyCount++;
                GameGUI.Instance.SetMagText();
                    Instantiate(boxParticle, transform.position, Quaternion.identity);
                    Destroy(gameObject);
            }
            // Runs after the death check, so it also fires on the killing hit.
            if (actionOnImpact)
                Action();
        }
    }

    /// <summary>
    /// Skips randomBounces and contacts with Player-tagged objects, and reads only the first
    /// contact's normal. For one Action call, each axis range is cut to the normal's sign, or left
    /// full when that component is 0. The ranges then return to -1..1, so timed calls are
    /// unaffected.
    /// </summary>
    public void OnCollisionEnter2D(Collision2D other)
    {
        if (mType != movementTypes.randomBounces && other.gameObject.tag != "Player")
        {
            // Example: a normal of (-1, 0) limits x to -1..0 and leaves y at -1..1, so
            // randomStatic picks a heading with x at most 0 and randomAxis is forced left.
            if (other.contacts[0].normal.x < 0)
            {
                minX = -1;
                maxX = 0;
            }
            else if (other.contacts[0].normal.x > 0)
            {
                minX = 0;
                maxX = 1;
            }
            else
            {
                minX = -1;
                maxX = 1;
            }

            if (other.contacts[0].normal.y < 0)
            {
                minY = -1;
                maxY = 0;
            }
            else if (other.contacts[0].normal.y > 0)
            {
                minY = 0;
                maxY = 1;
            }
            else
            {
                minY = -1;
                maxY = 1;
            }
            // Action also restarts the action countdown.
            Action();
            // Restored right after the call, so the narrowing never outlives this callback.
            minX = -1;
            maxX = 1;
            minY = -1;
            maxY = 1;
        }
    }

    /// <summary>
    /// Repeats the same narrowing every physics step while contact lasts, so Action runs each step.
    /// The action timer keeps restarting, wallBouncer re-rolls its heading each step, and
    /// targetingBouncer adds a push each step.
    /// </summary>
    public void OnCollisionStay2D(Collision2D other)
    {
        if (mType != movementTypes.randomBounces && other.gameObject.tag != "Player")
        {
            if (other.contacts[0].normal.x < 0)
            {
                minX = -1;
                maxX = 0;
            }
            else if (other.contacts[0].normal.x > 0)
            {
                minX = 0;
                maxX = 1;
            }
            else
            {
                minX = -1;
                maxX = 1;
            }

            if (other.contacts[0].normal.y < 0)
            {
                minY = -1;
                maxY = 0;
            }
            else if (other.contacts[0].normal.y > 0)
            {
                minY = 0;
                maxY = 1;
            }
            else
            {
                minY = -1;
                maxY = 1;
            }
            Action();
            minX = -1;
            maxX = 1;
            minY = -1;
            maxY = 1;
        }
    }

    /// <summary>
    /// Yields one frame at a time until the given Animation stops playing. The check follows the
    /// first yield, so it always waits at least one frame.
    /// </summary>
    IEnumerator WaitForAnimation(Animation animation)
    {
        do
        {
            yield return null;
        } while (animation.isPlaying);
    }
}
