// The start: does what a Unity scene and its player loop would.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Host keeps the current stage in static fields: Layout fills them, and every Frame call reads
/// them, so a reload replaces all of them at once.
/// </summary>
public static class Host
{
    public static readonly List<GameObject> Objects = new();
    public static GameObject Ball, Camera, Floor, Pad, Point, Item, Item2;
    public static Rigidbody Body;
    public static ItemManager Manager;
    /// <summary>
    /// Indices 10 to 14 are the five objects that Layout makes last, from Turn to TurnZ. Adding a
    /// Make call earlier in Layout shifts this range.
    /// </summary>
    public static List<GameObject> Spinners => Objects.GetRange(10, 5);

    static GameObject Make(string tag = "")
    {
        Objects.Add(new GameObject { tag = tag });
        return Objects[^1];
    }

    static void Send(string message) => Objects.ForEach(o => o.SendMessage(message));

    public static void Layout(int stage)
    {
        // GameObject keeps its own list of every instance, and Clear does not touch that list, so
        // old objects are switched off to keep tag searches and messages on the new stage.
        Objects.ForEach(o => o.SetActive(false));
        Objects.Clear();
        Manager = Make().AddComponent<ItemManager>();
        (Manager.Stage, Manager.TotalItemCount) = (stage, 2);
        Manager.Total = Make().AddComponent<Text>();
        Manager.GotItem = Make().AddComponent<Text>();
        Ball = Make("Player");
        Body = Ball.AddComponent<Rigidbody>();
        Ball.AddComponent<AudioSource>();
        Ball.AddComponent<Move>().manager = Manager;
        Camera = Make();
        Camera.transform.position = new Vector3(0, 6, -8);
        Camera.AddComponent<Cam>();
        Floor = Make("Floor");
        (Pad, Point, Item, Item2) = (Make("Jumping"), Make("Point"), Make("Item"), Make("Item"));
        // A Collider makes Frame report these objects as triggers; Floor has none, so touching it
        // arrives as a collision.
        Array.ForEach(new[] { Pad, Point, Item, Item2 }, o => o.AddComponent<Collider>());
        Make().AddComponent<Turn>();
        Make().AddComponent<TurnObject>().Rotate = 30;
        Make().AddComponent<TurnObject2>().Rotate = 60;
        Make().AddComponent<TurnObject3>().Rotate = 90;
        Make().AddComponent<TurnZ>().Rotate = 45;
        // Sent last, so every component and the manager link already exist when Awake runs.
        Send("Awake");
    }

    // Stands in for physics: moves the ball and sends what it touched.
    public static void Frame(GameObject touched = null)
    {
        // Each frame runs FixedUpdate, the move, the contact, Update and LateUpdate in that order,
        // then clears buttons and applies any pending scene load.
        Send("FixedUpdate");
        Ball.transform.position += Body.velocity * Time.deltaTime;
        // An inactive object is skipped, so touching it again does nothing.
        if (touched?.activeSelf == true)
        {
            object trigger = touched.GetComponent<Collider>();
            Ball.SendMessage(trigger != null ? "OnTriggerEnter" : "OnCollisionEnter", trigger ?? new Collision { gameObject = touched });
        }
        Send("Update");
        Send("LateUpdate");
        Input.buttonsDown.Clear();
        // The load waits until all messages are sent, since Layout changing Objects while
        // List.ForEach walks it would throw; a name such as "Stage2" reloads as stage 2.
        if (SceneManager.loadedScene is string scene)
        {
            SceneManager.loadedScene = null;
            Layout(int.Parse(scene.Substring(5)));
        }
        Console.WriteLine($"Stage{Manager.Stage}: velocity {Body.velocity}, camera {Camera.transform.position}, " +
            $"counter {Manager.GotItem.text} {Manager.Total.text}, sound {Ball.GetComponent<AudioSource>().isPlaying}");
    }

    public static void Jump()
    {
        Input.buttonsDown.Add("Jump");
        Frame();
    }

    static void Main()
    {
        Layout(1);
        Input.axes["Horizontal"] = 1;
        Frame();
        Input.axes.Clear();
        Jump();
        Jump();
        Frame(Floor);
        Jump();
        Frame(Item);
        Frame(Pad);
        Frame(Point);
        Frame(Item);
        Frame(Item2);
        Frame(Point);
        Ball.transform.position = new Vector3(0, -1, 0);
        Frame();
        Time.deltaTime = 1;
        Frame();
        // GetComponent<MonoBehaviour> skips the Transform and finds the turning script added in
        // Layout.
        Spinners.ForEach(o => Console.WriteLine(o.GetComponent<MonoBehaviour>() + " turned " + o.transform.eulerAngles));
    }
}
