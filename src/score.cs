/*
 * Counts destroyed objects carrying this component in a static kill tally shared by every
 * instance, which WriteToTextComponentTextField shows in the assigned Text.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class score : MonoBehaviour
{
    public static int kill;
    public Text theTextComponent;

    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void OnDestroy()
    {
        kill++;
    }

    public void WriteToTextComponentTextField()
    {
        theTextComponent.text = "People Kill :" + kill;
    }
}
