/*
 * Publishes itself as Instance on Awake and owns the local PlayerData created with it.
 */
using UnityEngine;

public class PlayerState : MonoBehaviour
{
    public static PlayerState Instance;
    public PlayerData localPlayerData = new PlayerData();

    void Awake()
    {
        Instance = this;
    }
}
