using UnityEngine;

[System.Serializable]
public class powerup : MonoBehaviour
{

    /// <summary>
    /// Start and Update have empty bodies.
    /// </summary>
    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }
}
