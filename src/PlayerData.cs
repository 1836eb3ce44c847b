/// <summary>
/// Serializable data for the local player, here only a knock-back value.
/// </summary>
[System.Serializable]
public class PlayerData
{
    public float knockBack;
}
