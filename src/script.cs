/*
 * Moves a character left and right with the arrow keys and drives its Animator. Walking clears
 * "idle" and releasing an arrow sets it. Holding space while idle sets "feed" and locks horizontal
 * movement until space is released.
 */
using UnityEngine;

[System.Serializable]
public class script : MonoBehaviour
{
    public float moveSpeed = 5;
    bool idlePos = true;
    bool startFeed;
    Animator anim;

    public void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void Update()
    {
        // While feeding, arrow input is ignored, so the character stays in place.
        if(!startFeed)
        {
            if (Input.GetKey("right"))
            {
                idlePos = false;
                // Movement runs at moveSpeed units per second along world x.
                float newX = gameObject.transform.position.x + moveSpeed * Time.deltaTime;
                Vector3 position = gameObject.transform.position;
                position.x = newX;
                gameObject.transform.position = position;
                anim.SetBool("idle", false);
                Quaternion rotation = gameObject.transform.rotation;
                rotation.y = 0;
                gameObject.transform.rotation = rotation;
            }
            if (Input.GetKey("left"))
            {
                idlePos = false;
                float newX = gameObject.transform.position.x - moveSpeed * Time.deltaTime;
                Vector3 position = gameObject.transform.position;
                position.x = newX;
                gameObject.transform.position = position;
                anim.SetBool("idle", false);
                Quaternion rotation = gameObject.transform.rotation;
                rotation.y = 180;
                gameObject.transform.rotation = rotation;
            }
            if (Input.GetKeyUp("right") || Input.GetKeyUp("left"))
            {
                idlePos = true;
                anim.SetBool("idle", true);
            }
        }
        // Space only starts or ends feeding while idlePos is true, meaning no arrow has been held
        // since the last arrow release. Holding an arrow and pressing space does nothing.
        if(Input.GetKey("space")&& idlePos)
        {
            startFeed = true;
            anim.SetBool("feed", true);
        }else if(Input.GetKeyUp("space")&& idlePos)
        {
            startFeed = false;
            anim.SetBool("feed", false);
        }
    }
}
