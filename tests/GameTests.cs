/*
 * Checks the game's scripts through the Level scene. xUnit makes a new instance of this class for
 * every test, so each Fact runs the Level constructor and starts on a fresh scene. The tests drive
 * frames with Play, Lift and Hold and assert on panels, PlayerPrefs and static counters.
 */
using UnityEngine;
using Xunit;

public class GameTests : Level
{
    [Fact]
    public void LevelTypeSwitchesOnSavedChild()
    {
        // Level type 1 was saved and LevelType1 was created inactive, so this expects Start to
        // turn the saved child on.
        Assert.True(levelTypes.transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void LifterSetUpAndHookCamera()
    {
        // Start is expected to flip both objects, since the hook camera was created active and the
        // left buttons inactive.
        Assert.False(hookCamera.activeSelf);
        Assert.True(leftButtons.activeSelf);
        Assert.Same(lifter.transform, GameObject.FindGameObjectWithTag("RCCCamera").GetComponent<RCC_Camera>().playerCar);
        LifterAnimator.instance.CameraControllerOn();
        Assert.True(hookCamera.activeSelf);
        LifterAnimator.instance.CameraControllerOff();
        Assert.False(hookCamera.activeSelf);
    }

    [Fact]
    public void LifterButtonsSetIsupAndFireTrigger()
    {
        PauseManager.instance.LifterUp();
        Assert.True(PauseManager.instance.isup);
        Assert.Equal("Up", lifter.GetComponent<Animator>().trigger);
        PauseManager.instance.LifterDown();
        Assert.False(PauseManager.instance.isup);
        Assert.Equal("Down", lifter.GetComponent<Animator>().trigger);
    }

    [Fact]
    public void OnlyRaisedLifterLiftsCrateOnceUpToFour()
    {
        // Before LifterUp a touch does not lift. Two touches after it count the crate only once,
        // and at four crates a further lift adds nothing.
        Lift(crate1);
        Assert.False(crate1.GetComponent<BoxScript>().islifted);
        PauseManager.instance.LifterUp();
        Lift(crate1);
        Lift(crate1);
        Assert.True(crate1.GetComponent<BoxScript>().islifted);
        Assert.Equal(1, CrateCounter.crates);
        CrateCounter.crates = 4;
        Lift(crate2);
        Assert.Equal(4, CrateCounter.crates);
    }

    [Fact]
    public void CrateDeliveredOnlyAfterFiveSecondsInSpot()
    {
        PauseManager.instance.LifterUp();
        Lift(crate1);
        // Sixteen frames in the spot, then an exit, then twenty frames with no stay messages: only
        // the lift has been counted. The wait restarts after the exit, so ten frames give 2.5 / 5
        // = 0.5.
        Hold(crate1, parking1, 4);
        parking1.SendMessage("OnTriggerExit", crate1.GetComponent<Collider>());
        Play(5);
        Assert.Equal(1, CrateCounter.crates);
        Assert.Contains(parking1, PlayerLoop.objects);
        Hold(crate1, parking1, 2.5f);
        Assert.Equal(0.5f, progress.GetComponent<UnityEngine.UI.Image>().fillAmount);
        Hold(crate1, parking1, 2.5f);
        Assert.Equal(2, CrateCounter.crates);
        Assert.DoesNotContain(parking1, PlayerLoop.objects);
    }

    [Fact]
    public void OnlyLiftedCrateOnGroundFailsOnce()
    {
        var landing = new Collision { collider = crate1.GetComponent<Collider>() };
        // A crate that was never lifted may touch the ground without failing.
        ground.SendMessage("OnCollisionEnter", landing);
        Play(5);
        Assert.False(failed.activeSelf);
        PauseManager.instance.LifterUp();
        Lift(crate1);
        ground.SendMessage("OnCollisionEnter", landing);
        Play(5);
        Assert.DoesNotContain(crate1, PlayerLoop.objects);
        Assert.True(failed.activeSelf);
        // Once hidden again, the panel stays hidden, which shows the failure fires only once.
        failed.SetActive(false);
        Play(5);
        Assert.False(failed.activeSelf);
    }

    [Fact]
    public void Loop11GuidesToCompletion()
    {
        var seen = "";
        PlayThrough(step => seen += $" {arrow.transform.lookingAt.gameObject.name} {parking2.activeSelf}");
        // Each pair is the arrow's target and parking2's active state after a step. Parking2 turns
        // on only once Crate2 is lifted.
        Assert.Equal(" Crate1 False Parking1 False Parking1 False Crate2 False Parking2 True Parking2 True Parking2 True", seen);
        Assert.True(complete.activeSelf);
        Assert.True(Timer.instance.isover);
        complete.SetActive(false);
        Play(dt);
        Assert.False(complete.activeSelf);
        // Completing loop 11 while the overall loop is 11 advances it to 12.
        Assert.Equal(12, PlayerPrefs.GetInt(StringKeys.Key_Loop_Overall));
    }

    [Fact]
    public void OlderOrOtherLoopsDoNotAdvance()
    {
        PlayerPrefs.SetInt(StringKeys.Key_Loop_Overall, 12);
        CrateCounter.crates = 4;
        Play(dt);
        Assert.Equal(12, PlayerPrefs.GetInt(StringKeys.Key_Loop_Overall));
        // A second Level clears the first Level's objects and resets the overall loop to 11. Loop
        // 5 then neither shows parking2 nor completes.
        var level = new Level(5);
        CrateCounter.crates = 3;
        Play(dt);
        Assert.False(level.parking2.activeSelf);
        CrateCounter.crates = 4;
        Play(dt);
        Assert.False(level.complete.activeSelf);
        Assert.Equal(11, PlayerPrefs.GetInt(StringKeys.Key_Loop_Overall));
    }

    [Fact]
    public void TimerFailsAtZeroThenStaysStopped()
    {
        Timer.instance.leveltime = 1;
        // Four frames of 0.25 s take the timer from 1 to 0.
        Play(1);
        Assert.True(Timer.instance.isover);
        Assert.True(failed.activeSelf);
        failed.SetActive(false);
        Play(1);
        Assert.False(failed.activeSelf);
    }
}
