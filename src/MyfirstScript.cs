using UnityEngine;
using UnityEngine.UI;

public class MyfirstScript : MonoBehaviour
{
    public Slider mySlider;
    public float myFloat;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Overwrites the slider every frame, so dragging it has no lasting effect; change myFloat
        // instead.
        mySlider.value = myFloat;
    }

    public void OnButtonClick()
    {
        Debug.Log("Button clicked");
    }
}
