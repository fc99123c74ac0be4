/*
 * Builds one scene of the src/ components, sends it Awake and then Start, and turns each input
 * line into a frame. The line's words become kill events, a click, high-score entries, axis values
 * or held keys. Input then steps on, Update and then OnGUI reach every component, and the frame's
 * state is printed. At the end it prints the ten high-score slots from PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part for one scene of the components in src/: one frame of 0.02 s for each
// line of standard input, then a line printed for that frame.
public class Program
{
    public static void Main()
    {
        GameObject player = new GameObject();
        Animator animator = player.AddComponent<Animator>();
        cameraMove look = new GameObject().AddComponent<cameraMove>();
        GameObject counter = new GameObject();
        score kills = counter.AddComponent<score>();
        kills.theTextComponent = counter.AddComponent<Text>();
        HighScore table = new GameObject().AddComponent<HighScore>();
        // Animator has none of the sent methods, so Send passes over it.
        List<Component> scene = new List<Component> { animator, player.AddComponent<script>(), look,
            new GameObject().AddComponent<pause>(), kills, table, new GameObject().AddComponent<powerup>() };
        Send(scene, "Awake");
        Send(scene, "Start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            List<string> keys = new List<string>();
            // Per-line state is cleared here; held keys are not, as NextFrame keeps them as the
            // last frame's keys for GetKeyUp.
            Input.axes.Clear();
            GUI.click = null;
            GUI.drawn.Clear();
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting on all three marks turns click=40,40 into click, 40, 40 and score=A:50
                // into score, A, 50.
                string[] parts = word.Split('=', ',', ':');
                if (word == "kill")
                {
                    // score.kill is shared, so the throwaway's OnDestroy raises the count that
                    // kills then writes.
                    new GameObject().AddComponent<score>().OnDestroy();
                    kills.WriteToTextComponentTextField();
                }
                else if (parts[0] == "click")
                    GUI.click = (float.Parse(parts[1]), float.Parse(parts[2]));
                else if (parts[0] == "score")
                    table.AddScore(parts[1], int.Parse(parts[2]));
                else if (parts.Length == 2)
                    Input.axes[parts[0].Replace('_', ' ')] = float.Parse(parts[1]);
                else
                    keys.Add(word);
            }
            Input.NextFrame(keys.ToArray());
            Send(scene, "Update");
            Send(scene, "OnGUI");
            Vector3 at = look.transform.position;
            Console.WriteLine($"x={player.transform.position.x:0.##} rotation.y={player.transform.rotation.y} idle={animator.GetBool("idle")} " +
                $"feed={animator.GetBool("feed")} camera X={look.X} Y={look.Y} at=({at.x:0.##},{at.y:0.##},{at.z:0.##}) " +
                $"buttons=[{string.Join(",", GUI.drawn)}] timeScale={Time.timeScale} volume={AudioListener.volume} " +
                $"level={Application.requestedLevel} text={kills.theTextComponent.text}");
        }
        for (int i = 0; i < 10; i++)
            Console.WriteLine($"{i + 1}. {PlayerPrefs.GetString(i + "HScoreName")} {PlayerPrefs.GetInt(i + "HScore")}");
    }

    // Calls the named method on each component that has it, as the engine sends its messages.
    static void Send(List<Component> scene, string message)
    {
        // GetMethod finds only public methods, and Invoke passes no arguments.
        foreach (Component component in scene)
            component.GetType().GetMethod(message)?.Invoke(component, null);
    }
}
