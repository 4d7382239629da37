// Does the engine's part of loading the level, then plays it as a player would.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a level from bare GameObjects, wiring each script's public references, then drives one
/// scripted run and prints the resulting state. Most targets start inactive so the run can show
/// them being switched on. Play sends engine messages by name, steps simulated time, touches the
/// fail trigger, and writes a one-line summary.
/// </summary>
public class Level
{
    public GameManager Manager;
    public Collider Player;
    public LevelFailTrigger FailTrigger;
    public ObjectPickup Keycard;
    public ButtonPress Button;
    public ActivateRealEnemy FakeEnemy;
    public TextColorChange MenuButton;

    public Level()
    {
        // The stub's AddComponent runs Awake at once, so GameManager.Instance points here before
        // any other script is created.
        Manager = new GameObject().AddComponent<GameManager>();
        // Play reads LooseScreens[0] at the end, so an empty array would make that read throw.
        Manager.LooseScreens = new[] { Inactive() };
        Player = new GameObject { tag = "Player" }.AddComponent<Collider>();
        var enemy = new GameObject().AddComponent<AI>();
        FailTrigger = new GameObject().AddComponent<LevelFailTrigger>();
        FailTrigger.EnemyTransform = enemy.transform;
        Keycard = new GameObject().AddComponent<ObjectPickup>();
        Keycard.EnemyAIScript = enemy;
        Keycard.NextObject = Inactive();
        // NextObject is inactive, so PictureCheck gets Awake here but not OnEnable.
        Keycard.NextObject.AddComponent<PictureCheck>();
        Keycard.UIElement = Inactive();
        Keycard.KeyRef = new GameObject().AddComponent<KeyScript>();
        Button = new GameObject().AddComponent<ButtonPress>();
        Button.ToActive = Inactive();
        Button.ToDisable = new GameObject();
        Button.CameraView = Inactive();
        FakeEnemy = Inactive().AddComponent<ActivateRealEnemy>();
        FakeEnemy.RealEnemy = Inactive();
        MenuButton = new GameObject().AddComponent<TextColorChange>();
        // The Text sits on a child object and is found through GetComponentInChildren, which
        // checks the object itself first and then searches its children depth-first.
        new GameObject().AddComponent<Text>().transform.SetParent(MenuButton.transform);
    }

    /// <summary>
    /// The object stays in GameObject.all, but Time.Step skips it until it is activated.
    /// </summary>
    static GameObject Inactive() { var g = new GameObject(); g.SetActive(false); return g; }

    public static void Main() => new Level().Play();

    void Play()
    {
        Keycard.gameObject.SendMessage("PickUpItem");
        // The stub's SendMessage does not check activeSelf, so this reaches NextObject even while
        // it is inactive.
        Keycard.NextObject.SendMessage("OnTriggerEnter", Player);
        Button.gameObject.SendMessage("PickUpItem");
        FakeEnemy.gameObject.SetActive(true);
        // The menu button now has two children, the Text's object and this one, and it receives
        // OnTransformChildrenChanged.
        new GameObject().transform.SetParent(MenuButton.transform);
        // Each step adds one second, calls Update on active objects and resumes coroutines that
        // are due, so Time.time goes from 0 to 15.
        for (int i = 0; i < 15; i++) Time.Step(1);
        FailTrigger.gameObject.SendMessage("OnTriggerEnter", Player);
        System.Console.WriteLine($"key: {Keycard.KeyRef.HasKey}, objectives: {Manager.ObjectivesDone}, real enemy: " +
            $"{FakeEnemy.RealEnemy.activeSelf}, text: {MenuButton.GetComponentInChildren<Text>().color}, lost: {Manager.LooseScreens[0].activeSelf}");
    }
}
