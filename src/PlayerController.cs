/*
 * Reads WASD keys each frame into a direction, which FixedUpdate turns into a Rigidbody force. The
 * moveDir field is the state these two share. Touching a trigger tagged "Food" raises the score,
 * updates the text and sound, and destroys that object. From a score of 8, a restart object is
 * shown, and Restart reloads the first scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.InputSystem;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// InputHelper abstracts input handling logic.
    /// Currently uses the New InputSystem to grab keyboard keys.
    /// </summary>
    public class InputHelper : MonoBehaviour
    {
        /// <summary>
        /// When both A and D are held, A wins and the result is -1. With neither held, the result
        /// is 0.
        /// </summary>
        public static float GetHorizontalAxis()
        {
            if (Keyboard.current.aKey.isPressed)
            {
                return -1;
            }
            else if (Keyboard.current.dKey.isPressed)
            {
                return 1;
            }

            return 0;
        }

        public static float GetVerticalAxis()
        {
            if (Keyboard.current.sKey.isPressed)
            {
                return -1;
            }
            else if (Keyboard.current.wKey.isPressed)
            {
                return 1;
            }

            return 0;
        }
    }

    public int score = 0;
    public float speed = 10;
    Vector3 moveDir = new Vector3(0, 0, 0);
    public Rigidbody myRB;
    public Text scoreText;
    public GameObject RestartGameObject;
    public AudioSource audioSource;
    public AudioClip eatSound;

    float h;
    float v;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    

    // Update is called once per frame
    void Update()
    {
        DoMove();
    }

    /// <summary>
    /// Since moveDir has length 0 or 1, the force equals speed. With speed 10, holding W and D
    /// gives about (7.07, 0, 7.07).
    /// </summary>
    private void FixedUpdate()
    {
        //使用物理方式移动游戏物体
        myRB.AddForce(moveDir*speed);
    }

    private void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag == "Food")
        {
            //碰到Food,分数+1
            score++;

            //分数Textの更新
            if (scoreText != null)
            { 
                scoreText.text="score:" + score.ToString();
                // The eat sound plays only when scoreText is assigned.
                audioSource.PlayOneShot(eatSound);
            }

            // Once shown, the restart object stays active.
            if (score >= 8 && RestartGameObject != null)
            {
                RestartGameObject.SetActive(true);
            }

            //碰到的物体销毁
            Destroy(collision.gameObject);
        }
    }
        
    private void DoMove()
    {
        float h = InputHelper.GetHorizontalAxis();
        float v = InputHelper.GetVerticalAxis();

        // Normalizing keeps diagonals from being faster: (1,0,1), with length 1.414, becomes
        // (0.707,0,0.707).
        moveDir = new Vector3(h, 0, v).normalized;
    }

    public void Restart()
    {
       // This reloads build index 0, which resets the score.
       SceneManager.LoadScene(0);
    }
}
