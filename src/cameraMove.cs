/*
 * Free-fly camera: mouse deltas build up yaw and pitch, and the movement axes move it along its
 * own facing at mSpeed units per second.
 */
using UnityEngine;

[System.Serializable]
public class cameraMove : MonoBehaviour
{
    public float rSpeed = 3;
    public float mSpeed = 20;
    public float X;
    public float Y;

    // Update is called once per frame
    public void Update()
    {
        X += Input.GetAxis("Mouse X") * rSpeed;
        Y += Input.GetAxis("Mouse Y") * rSpeed;
        // Rotation is rebuilt each frame from the built-up angles, yaw first and then pitch about
        // the yawed axis.
        transform.localRotation = Quaternion.AngleAxis(X, Vector3.up);
        transform.localRotation *= Quaternion.AngleAxis(Y, Vector3.left);
        transform.position += transform.forward * mSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
        transform.position += transform.right * mSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
    }
}
