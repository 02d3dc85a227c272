// The start: the engine's part. It builds scene 0 and runs its frames on typed lines.
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static PlayerController player;
    public static MyfirstScript slider;
    public static AnimatorController animators;

    /// <summary>
    /// Setting the loader here lets SceneManager.LoadScene, called from any script, rebuild the
    /// scene through Load; it runs before Main's first Load because that call touches Host.
    /// </summary>
    static Host() => SceneManager.loader = Load;

    public static void Main()
    {
        Load(0);
        // The first pass runs "- 0": "-" names no object and 0 frames runs none, so it only prints
        // the starting state; the loop ends when ReadLine returns null at the end of input.
        for (var line = "- 0"; line != null; line = Console.ReadLine())
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // As in Unity's console: shown; the scene goes on.
                Console.WriteLine(e);
            }
            // Destroy removes objects from GameObject.scene, so eaten food drops out of this
            // count.
            var food = GameObject.scene.FindAll(o => o.tag == "Food");
            Console.WriteLine($"ball {player.gameObject.transform.position} | {player.scoreText.text} | restart shown: {player.RestartGameObject.activeSelf} | food {food.Count}, rotation "
                + $"{food.FirstOrDefault()?.transform.rotation} | slider {slider.mySlider.value}"
                + string.Concat(animators.animators.Select(a => $" | {a.gameObject.name} {string.Join(",", a.parameters)}")));
        }
    }

    public static GameObject Find(string name) => GameObject.scene.Find(o => o.name == name);

    public static void Load(int sceneBuildIndex)
    {
        // Only build index 0 exists; any other index throws, and Main prints it.
        ArgumentOutOfRangeException.ThrowIfNotEqual(sceneBuildIndex, 0);
        // Clearing the list also silences the old objects, since SendMessage skips any object no
        // longer in the scene.
        GameObject.scene.Clear();
        var ball = new GameObject("Player");
        player = ball.AddComponent<PlayerController>();
        player.myRB = ball.AddComponent<Rigidbody>();
        player.audioSource = ball.AddComponent<AudioSource>();
        player.eatSound = new AudioClip { name = "eat" };
        player.scoreText = new GameObject("Score").AddComponent<Text>();
        player.scoreText.text = "score:0";
        player.RestartGameObject = new GameObject("Restart") { activeSelf = false };
        // In a row that w rolls the ball over.
        for (int i = 1; i <= 8; i++)
        {
            var food = new GameObject("Food" + i) { tag = "Food" };
            food.AddComponent<Food>();
            food.AddComponent<Collider>();
            // Food1 sits at z = 2, Food8 at z = 16.
            food.transform.position = new Vector3(0, 0, 2 * i);
        }
        slider = new GameObject("Slider").AddComponent<MyfirstScript>();
        slider.mySlider = slider.gameObject.AddComponent<Slider>();
        slider.myFloat = 0.5f;
        animators = new GameObject("Animators").AddComponent<AnimatorController>();
        animators.animators = [new GameObject("Animator1").AddComponent<Animator>(), new GameObject("Animator2").AddComponent<Animator>()];
        // Start goes out last, so scripts see every object and field already set.
        Send("Start");
    }

    // "KEYS [N]" holds keys for N frames; "OBJECT METHOD [ARG]" is a UI event.
    public static void Run(string line)
    {
        // An empty line leaves no words, so words[0] throws and Main prints the exception.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A first word that names an object makes this a UI event; anything else is a key line.
        var target = Find(words[0]);
        if (target == null)
        {
            // A key counts as held if its letter appears anywhere in the line, and it stays held
            // until the next key line.
            Keyboard.current.wKey.isPressed = line.Contains('w');
            Keyboard.current.aKey.isPressed = line.Contains('a');
            Keyboard.current.sKey.isPressed = line.Contains('s');
            Keyboard.current.dKey.isPressed = line.Contains('d');
            // With no count, one frame runs; a count that is not a number throws FormatException.
            for (int frame = words.Length > 1 ? int.Parse(words[1]) : 1; frame > 0; frame--)
            {
                Send("Update");
                Send("FixedUpdate");
                var ball = player.gameObject;
                // Each frame moves the ball by one fixed step of 0.02 s: at velocity (0, 0, 0.2)
                // it moves 0.004 along z.
                ball.transform.position += player.myRB.velocity * 0.02f;
                // The copy lets OnTriggerEnter destroy food without breaking this loop.
                foreach (var obj in GameObject.scene.ToArray())
                {
                    // The ball has no Collider, so it never hits itself; food within distance 1
                    // triggers on every frame it stays in range, not only the first.
                    if (obj.activeSelf && (obj.transform.position + ball.transform.position * -1).magnitude <= 1 && obj.GetComponent<Collider>() is Collider collider)
                    {
                        ball.SendMessage("OnTriggerEnter", collider);
                    }
                }
            }
            return;
        }
        // A GameObject parameter gets the object of that name.
        var parameters = target.GetComponent<MonoBehaviour>().GetType().GetMethod(words[1])?.GetParameters();
        // The method is looked up on the first MonoBehaviour only; an unknown method yields null
        // parameters, so the third word, or null, is passed.
        target.SendMessage(words[1], parameters is [{ ParameterType.Name: nameof(GameObject) }] ? Find(words[2]) : words.ElementAtOrDefault(2));
    }

    static void Send(string message)
    {
        // Each MonoBehaviour on each active object in the scene gets the message, and the copy
        // allows scripts to add or remove objects meanwhile.
        foreach (var obj in GameObject.scene.ToArray())
        {
            obj.SendMessage(message);
        }
    }
}
