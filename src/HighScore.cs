/*
 * Keeps a ten-entry high-score table in PlayerPrefs under keys "{i}HScore" and "{i}HScoreName",
 * highest first. AddScore inserts a score by carrying each displaced entry down one slot.
 */
using UnityEngine;

[System.Serializable]
public class HighScore : MonoBehaviour
{

    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void AddScore(string name, int score)
    {
        int newScore = score;
        string newName = name;
        int oldScore = 0;
        string oldName = null;
        // Example: with stored scores 50, 30, 10, adding 40 leaves slot 0 alone and puts 40 in
        // slot 1. It then carries 30 to slot 2 and 10 into empty slot 3, and whatever is carried
        // past slot 9 is dropped.
        for (int i = 0; i < 10; i++)
        {
            if (PlayerPrefs.HasKey(i + "HScore"))
            {
                if (PlayerPrefs.GetInt(i + "HScore") < newScore)
                {
                    oldScore = PlayerPrefs.GetInt(i + "HScore");
                    oldName = PlayerPrefs.GetString(i + "HScoreName");
                    PlayerPrefs.SetInt(i + "HScore", newScore);
                    PlayerPrefs.SetString(i + "HScoreName", newName);
                    newScore = oldScore;
                    newName = oldName;
                }
            }
            else
            {
                PlayerPrefs.SetInt(i + "HScore", newScore);
                PlayerPrefs.SetString(i + "HScoreName", newName);
                newScore = 0;
                newName = string.Empty;
            }
        }
    }
}
