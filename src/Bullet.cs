/*
 * Holds a bullet's damage and range as plain fields, with no behaviour.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public float dmg;
    public float range;
}
