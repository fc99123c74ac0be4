/*
 * On-screen pause menu: a corner button toggles paused, which stops game time through
 * Time.timeScale. While paused, it offers Menu, Restart and a mute toggle. Update reapplies
 * timeScale and listener volume from the paused and Mute flags every frame, so those fields decide
 * the result.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour
{
    public bool paused = false;
    public string myString = "Mute";
    public bool Mute = false;
    public string a = "Pause";
    public Texture2D icon;

    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {
        if (paused)
            Time.timeScale = 0;
        else
            Time.timeScale = 1;
        if (Mute)
            AudioListener.volume = 0;
        else
            AudioListener.volume = 0.5f;
    }

    public void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 70, 70), a))
        {
            if (!paused)
            {
                a = "Resume";
                paused = true;
                Time.timeScale = 0;
                // Returning here keeps the next paused check from flipping the state straight
                // back. It also skips drawing the pause buttons until the next GUI pass.
                return;
            }
            if (paused)
            {
                a = "Pause";
                paused = false;
                Time.timeScale = 1;
                return;
            }
        }
        if (paused)
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 120, 100, 50), "Menu"))
            {
                Application.LoadLevel(0);
                Time.timeScale = 1;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2, 100, 50), "Restart"))
            {
                Application.LoadLevel(1);
                Time.timeScale = 1;
            }
            // The label also holds the mute state: "Mute" means sound is on.
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 120, 100, 50), myString))
            if (myString == "Mute")
            {
                myString = "Unmute";
                Mute = true;
            } else
            {
                myString = "Mute";
                Mute = false;
            }
        }
    }
}
