/*
 * Builds a fresh scene of named GameObjects with the game's scripts attached and wired to each
 * other, then drives it frame by frame through PlayerLoop. The constructor finishes all wiring
 * before it sends Awake and Start, so every script starts with its fields already set. Play, Lift
 * and Hold inject physics messages ahead of each frame. PlayThrough chains them into a delivery of
 * both crates and reports each step to a callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The scene's and the host's part: loop 11's level, played by frames.
public class Level
{
    /// <summary>
    /// Seconds per simulated frame. The value 0.25 is exact in binary, so sums such as ten frames
    /// making 2.5 s carry no rounding error.
    /// </summary>
    public const float dt = 0.25f;
    public GameObject levelTypes, failed, complete, leftButtons, lifter, hookCamera, arrow, progress, crate1, crate2, parking1, parking2, ground;

    public Level(int loop = 11)
    {
        // Drops any earlier Level's objects so that only this scene receives messages.
        PlayerLoop.objects.Clear();
        // These prefs are written before Awake and Start are sent below.
        PlayerPrefs.SetInt(StringKeys.Key_Loop, loop);
        PlayerPrefs.SetInt(StringKeys.Key_Loop_Overall, 11);
        PlayerPrefs.SetInt(StringKeys.Key_LevelType, 1);
        levelTypes = Make("LevelTypes");
        Make("LevelType0", false).transform.SetParent(levelTypes.transform);
        Make("LevelType1", false).transform.SetParent(levelTypes.transform);
        levelTypes.AddComponent<LeveController>();
        var ui = Make("UIManager").AddComponent<UIManager>();
        // Panels and buttons start inactive, so they receive no messages until something activates
        // them.
        ui.LevelFailedPanel = failed = Make("LevelFailedPanel", false);
        ui.LevelCompletePanel = complete = Make("LevelCompletePanel", false);
        ui.LeftButtons = leftButtons = Make("LeftButtons", false);
        Make("PauseManager").AddComponent<PauseManager>();
        Make("Timer").AddComponent<Timer>().leveltime = 120;
        lifter = Make("Lifter", true, "Lifter");
        lifter.AddComponent<Animator>();
        lifter.AddComponent<Collider>();
        hookCamera = Make("HookCamera");
        lifter.AddComponent<LifterAnimator>().lifterCame = hookCamera.AddComponent<Camera>();
        Make("RCCCamera", true, "RCCCamera").AddComponent<RCC_Camera>();
        progress = Make("ParkingProgress");
        progress.AddComponent<Image>();
        progress.AddComponent<ImageController>();
        (ground = Make("Ground")).AddComponent<GroundController>();
        foreach (var crate in new[] { crate1 = Make("Crate1", true, "BoxLifted"), crate2 = Make("Crate2", true, "BoxLifted") })
        {
            crate.AddComponent<Collider>();
            crate.AddComponent<BoxScript>();
        }
        (parking1 = Make("Parking1")).AddComponent<ParkingPointController>();
        (parking2 = Make("Parking2")).AddComponent<ParkingPointController>();
        var counter = Make("CrateCounter").AddComponent<CrateCounter>();
        counter.Crate1 = crate1;
        counter.Crate2 = crate2;
        counter.Parking1 = parking1;
        counter.Parking2 = parking2;
        (arrow = Make("Arrow")).AddComponent<LookAtTargetController>();
        // Sent only after every object exists, and in creation order. Objects that are still
        // inactive get neither message.
        PlayerLoop.Send("Awake");
        PlayerLoop.Send("Start");
    }

    /// <summary>
    /// The object joins PlayerLoop inside its constructor, and its tag and active state are set
    /// right after.
    /// </summary>
    static GameObject Make(string name, bool active = true, string tag = "Untagged") => new GameObject(name) { tag = tag, activeSelf = active };

    // Physics messages come before Update in each frame.
    public void Play(float seconds, Action physics = null)
    {
        // Runs ceil(seconds / dt) frames, calling physics before each one. For example, 2.5 s
        // gives 10 frames, 5 s gives 20, and dt gives one.
        for (float t = 0; t < seconds; t += dt)
        {
            physics?.Invoke();
            PlayerLoop.Frame(dt);
        }
    }

    /// <summary>
    /// One frame in which the crate is told that the lifter's collider is touching it.
    /// </summary>
    public void Lift(GameObject crate) => Play(dt, () => crate.SendMessage("OnCollisionStay", new Collision { collider = lifter.GetComponent<Collider>() }));

    /// <summary>
    /// On each frame the spot is told that the crate's collider is inside it. An inactive spot
    /// ignores the message.
    /// </summary>
    public void Hold(GameObject crate, GameObject spot, float seconds) => Play(seconds, () => spot.SendMessage("OnTriggerStay", crate.GetComponent<Collider>()));

    public void PlayThrough(Action<string> after)
    {
        PauseManager.instance.LifterUp();
        Play(dt);
        after("lifter raised");
        // Two holds of 2.5 s make up the five seconds a spot waits, with a report at the halfway
        // point.
        foreach (var (crate, spot) in new[] { (crate1, parking1), (crate2, parking2) })
        {
            Lift(crate);
            after(crate.name + " lifted");
            Hold(crate, spot, 2.5f);
            after(crate.name + " in " + spot.name + " for 2.5 s");
            Hold(crate, spot, 2.5f);
            after(crate.name + " in " + spot.name + " for 5 s");
        }
    }
}
