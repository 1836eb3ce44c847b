/*
 * Publishes itself as Instance on Awake and holds the room-cleared flag and enemy count.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public static GameController Instance;
    public bool roomCleared;
    public int enemyCount;

    void Awake()
    {
        Instance = this;
    }
}
