/*
 * Shows GameController's enemyCount as text, so both Instance fields must be set by Awake before
 * SetMagText runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameGUI : MonoBehaviour
{
    public static GameGUI Instance;
    public Text magText;

    void Awake()
    {
        Instance = this;
    }

    public void SetMagText()
    {
        magText.text = GameController.Instance.enemyCount.ToString();
    }
}
