using UnityEngine;

public class Food : MonoBehaviour
{
    public Vector3 myVector3 = new Vector3(0, 1, 0);

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns by myVector3 degrees each frame, so the spin speed follows the frame rate: (0,1,0)
        // at 60 fps is 60 degrees per second about world up.
        gameObject.transform.Rotate(myVector3, Space.World);
    }
}
