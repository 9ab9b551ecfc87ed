/*
 * Drives the Mountain level through Game's command lines and checks the scene after each step:
 * setup from the saved choices, the timer, pause and its exits, the camera and steering cycles,
 * both stops, completion, failure and rating. Each test calls Start first, which deletes the
 * PlayerPrefs file and relaunches, so scores and unlocks come only from what the test writes.
 * Static fields such as TimeControl.timeOfEach, GameManagMtn.BusStop and LevelComplete.LevelCmplt
 * are read and set directly between commands.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void LevelSetupShowsTheChosenBusEnvironmentAndLevel()
    {
        Start();
        // Start must come before these writes because it deletes the prefs file; 1000 matches the
        // Bus2 price, since the garage test shows 1500 leaving 500 after the purchase.
        PlayerPrefs.SetInt("Score", 1000);
        PlayerPrefs.SetInt("Level4Comlt", 1);
        PlayerPrefs.SetInt("Level6Comlt", 1);
        Run("wait 3", "play", "Bus2", "Bus2Buy", "next", "OnEnvirnmentSelected 3", "OnLevelSelection 5");
        var level = Get<GameManagMtn>();
        var bus = Find("Bus");
        // Choosing Bus2 leaves only index 1 of the three Buses active, because buses count from 1
        // and indices from 0.
        Assert.Equal(new[] { false, true, false }, level.Buses.Select(b => b.activeSelf));
        // The same distance is expected both on the bus's camera config and on the main RCC
        // camera.
        Assert.Equal(14.48f, bus.GetComponent<RCCCarCameraConfig>().distance);
        Assert.Equal(14.48f, level.RccMainCamera.GetComponent<RCCCarCamera>().distance);
        Assert.Same(level.clips[1], level.RccCanvas.GetComponent<AudioSource>().clip);
        Assert.Same(level.NightSkyBox, RenderSettings.skybox);
        Assert.Equal(0, level.Directlght.intensity);
        Assert.True(level.headlight1.activeSelf && level.headlight2.activeSelf);
        // OnLevelSelection 5 leaves index 4 as the only active station of the ten, which is the
        // same off-by-one as the buses.
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 10).Where(i => level.LevelStation[i].activeSelf));
        Assert.Equal(Find("L5Point").transform.position, bus.transform.position);
        Assert.True(level.InstructionPanels[4].activeSelf);
        Assert.True(level.RainParticles.activeSelf);
        // The light intensity is expected to stay at 0 until this wait and to read 0.5 after it.
        Run("wait 11.1");
        Assert.Equal(0.5f, level.Directlght.intensity);
    }

    [Fact]
    public void OkStartsTheTimerPauseHoldsTimeAndTheButtonsLeaveWithTimeRunning()
    {
        Start();
        var level = ToLevel(1);
        Run("wait 1");
        // The timer holds at 100 until OKButton, even though a second has already passed after
        // ToLevel.
        Assert.Equal(100, TimeControl.timeOfEach);
        Run("OKButton", "wait 2");
        Assert.False(level.InstructionPnl.activeSelf);
        Assert.True(level.BusControl.activeSelf);
        // Two seconds after OK bring 100 down into this range, and the range leaves room for frame
        // steps that do not add up to whole seconds.
        Assert.InRange(TimeControl.timeOfEach, 97.8f, 98.1f);

        // The 50th stay at StartStop comes before the pause so that RightCamera is already on
        // while the game is paused.
        Run("trigger Bus stay StartStop 50", "pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(level.pausepanel.activeSelf);
        float left = TimeControl.timeOfEach;
        // With timeScale at 0, twenty seconds of waiting must leave the timer exactly where it
        // was.
        Run("wait 20");
        Assert.Equal(left, TimeControl.timeOfEach);
        Assert.True(level.RightCamera.activeSelf);
        Run("resume", "wait 10");
        Assert.Equal(1, Time.timeScale);
        Assert.False(level.pausepanel.activeSelf);
        Assert.False(level.RightCamera.activeSelf);

        // Each of the three pause exits, home, next and restart, is checked to land on Loading,
        // Menu and Mountain with timeScale back at 1.
        Run("pause", "home");
        Assert.Equal("Loading", Scene);
        Assert.Equal(1, Time.timeScale);
        // No new Start runs here; ToLevel's wait 3 and play lead from Loading back into the level.
        ToLevel(1);
        Run("pause", "next");
        Assert.Equal("Menu", Scene);
        Assert.Equal(1, Time.timeScale);
        // From Menu the environment and the level are chosen again directly, without passing the
        // garage.
        Run("OnEnvirnmentSelected 1", "OnLevelSelection 1", "pause", "restart");
        Assert.Equal("Mountain", Scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CameraAndSteeringCyclesSetEachStatesFlags()
    {
        Start();
        var level = ToLevel(1);
        var car = Find("Bus").GetComponent<RCCCarControllerV2>();
        // BusControls steps through three states: angle 20 with neither accelerometer nor wheel,
        // then the wheel, then the accelerometer with the angle dropped to 10.
        Run("OKButton", "BusControls");
        Assert.Equal((20f, false, false), (car.highspeedsteerAngle, car.useAccelerometerForSteer, car.steeringWheelControl));
        Run("BusControls");
        Assert.Equal((20f, false, true), (car.highspeedsteerAngle, car.useAccelerometerForSteer, car.steeringWheelControl));
        Run("BusControls");
        Assert.Equal((10f, true, false), (car.highspeedsteerAngle, car.useAccelerometerForSteer, car.steeringWheelControl));

        // switchcameraControl steps through the dash camera, which hides Buses[0] and uses the
        // wheel, then the third camera, which uses the accelerometer, and then back to the RCC
        // main camera.
        Run("switchcameraControl");
        Assert.True(level.dashCamera.activeSelf && level.dashboardBoard.activeSelf);
        Assert.False(level.RccMainCamera.activeSelf);
        Assert.False(level.Buses[0].activeSelf);
        Assert.Equal((false, true), (car.useAccelerometerForSteer, car.steeringWheelControl));
        Run("switchcameraControl");
        Assert.True(level.thirdcamera.activeSelf && level.Buses[0].activeSelf);
        Assert.False(level.dashCamera.activeSelf || level.dashboardBoard.activeSelf);
        Assert.Equal((true, false), (car.useAccelerometerForSteer, car.steeringWheelControl));
        Run("switchcameraControl");
        Assert.True(level.RccMainCamera.activeSelf);
        Assert.False(level.thirdcamera.activeSelf || level.dashCamera.activeSelf || level.dashboardBoard.activeSelf);
        Assert.True(level.Buses[0].activeSelf);
    }

    [Fact]
    public void FiftyStaysAtTheStartStopOpenTheDoorsAndBoardingRevealsTheFinalStop()
    {
        Start();
        var level = ToLevel(1);
        var door = Find("D1").GetComponent<Animator>();
        var body = Find("Bus").GetComponent<Rigidbody>();
        // If the exit did not reset the count, the 98 stays here would already open the door; the
        // single stay below is the 50th since the exit.
        Run("OKButton", "trigger Bus stay StartStop 49", "trigger Bus exit StartStop", "trigger Bus stay StartStop 49");
        Assert.False(door.GetBool("IsDoorOpen"));
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.False(level.RightCamera.activeSelf);

        Run("trigger Bus stay StartStop");
        Assert.True(door.GetBool("IsDoorOpen"));
        Assert.Equal(RigidbodyConstraints.FreezePosition, body.constraints);
        Assert.True(level.RightCamera.activeSelf);
        Assert.False(level.BusControl.activeSelf);
        Assert.Equal(1, MoveTowardsBus.passengerwalk);
        Assert.True(Find("G1").GetComponent<Animator>().GetBool("IsWalk"));

        // The door stays open until all four passengers, M1, M2, F1 and G1, have entered the bus
        // trigger, and M1 is hidden as it enters.
        Run("trigger Bus enter M1", "trigger Bus enter M2", "trigger Bus enter F1");
        Assert.False(Shown("M1"));
        Assert.True(door.GetBool("IsDoorOpen"));
        Run("trigger Bus enter G1");
        Assert.False(door.GetBool("IsDoorOpen"));
        // About 2 s after the door closes, FinalStop replaces StartStop and the bus is free to
        // move again, but BusControl returns only after 8 more seconds.
        Run("wait 2.1");
        Assert.True(Shown("FinalStop"));
        Assert.False(Shown("StartStop"));
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.True(Find("MainCamera").GetComponent<Camera>().enabled);
        Assert.False(level.BusControl.activeSelf);
        Run("wait 8");
        Assert.True(level.BusControl.activeSelf);
        Assert.False(level.RightCamera.activeSelf);
    }

    [Fact]
    public void FiftyStaysAtTheFinalStopCompleteTheLevelAndPayItsReward()
    {
        Start();
        var level = ToLevel(1);
        // The 17.5 s wait covers the 2.1 s and 8 s boarding delays before the 50 stays at
        // FinalStop.
        Run("OKButton", "trigger Bus stay StartStop 50", "wait 17.5", "trigger Bus stay FinalStop 50", "wait 1.1");
        Assert.True(Find("Bus").GetComponent<Rigidbody>().isKinematic);
        Assert.True(level.Male.activeSelf && level.Female.activeSelf && level.GranMother.activeSelf);
        Assert.False(level.Levelcomplete.activeSelf);
        Run("wait 6");
        Assert.True(level.Levelcomplete.activeSelf);
        // Level 1 pays $100 into a Score of zero, and the time text is 100 minus the seconds left,
        // shown without decimals.
        Assert.Equal("$100", Find("Score").GetComponent<Text>().text);
        Assert.Equal((100 - TimeControl.timeOfEach).ToString("0") + " sec", Find("time").GetComponent<Text>().text);
        Assert.Equal("Excellent", Find("performance").GetComponent<Text>().text);
        Assert.Equal(100, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Comlt"));
        Assert.False(Shown("TimeControl"));
        Run("LevelComplete.Home");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void RunningOutOfTimeOrTouchingTheWaterFailsTheLevelOnce()
    {
        Start();
        var level = ToLevel(1);
        // Waiting 101 s outlasts the 100-second timer.
        Run("OKButton", "wait 101");
        Assert.True(level.LevelFailed.activeSelf);
        Assert.False(level.BusControl.activeSelf);
        // LevelFailed is hidden by hand so that a second failure would show it again; the water
        // must not reopen it in the same level.
        level.LevelFailed.SetActive(false);
        Run("trigger WaterDrop enter Bus");
        Assert.False(level.LevelFailed.activeSelf);

        // After a new choice of level, the same water trigger does fail the fresh level.
        Run("next", "OnEnvirnmentSelected 1", "OnLevelSelection 1", "trigger WaterDrop enter Bus");
        Assert.True(Get<GameManagMtn>().LevelFailed.activeSelf);
    }

    [Fact]
    public void LvlSvnDestSetsBusStop3WhichTheNextFrameClearsWithNoStop()
    {
        Start();
        var level = ToLevel(1);
        Run("OKButton");
        // OnTriggerEnter goes straight to LvlSvnDest with the bus's Collider instead of through a
        // trigger command, and it sets BusStop to 3 at once.
        Find("LvlSvnDest").SendMessage("OnTriggerEnter", Find("Bus").GetComponent<Collider>());
        Assert.Equal(3, GameManagMtn.BusStop);
        // One frame later BusStop is back at 0 and none of the stop's effects are in place.
        Run("wait 0.1");
        Assert.Equal(0, GameManagMtn.BusStop);
        Assert.False(level.RightCamera.activeSelf);
        Assert.True(level.BusControl.activeSelf);
        Assert.False(Find("Bus").GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void TyreTakesItsWheelsRotationEachFrame()
    {
        Start();
        ToLevel(1);
        // (0, 0.6, 0, 0.8) is a unit quaternion, since 0.36 + 0.64 = 1.
        var rotation = new Quaternion(0, 0.6f, 0, 0.8f);
        Find("SetParentTyre").transform.rotation = rotation;
        Run("wait 0.1");
        Assert.Equal(rotation, Find("ParentTyre").transform.rotation);
    }

    [Fact]
    public void RatingBandsFollowTheTimeTakenUpToTheLevelsLimit()
    {
        Start();
        ToLevel(1);
        // Each band gets a fresh restart, then remaining seconds set by hand and LevelCmplt
        // raised. 31 s left rates Excellent, 30 Very Good, 15 Good and 0 gives an empty text.
        foreach (var (left, rating) in new[] { (31f, "Excellent"), (30f, "Very Good"), (15f, "Good"), (0f, "") })
        {
            Run("restart");
            TimeControl.timeOfEach = left;
            LevelComplete.LevelCmplt = 1;
            Run("wait 0.1");
            Assert.Equal(rating, Find("performance").GetComponent<Text>().text);
        }
        // After the last run, whose rating text is empty, none of the rating images are shown.
        Assert.False(Shown("goodImage") || Shown("VeryGoodImage") || Shown("ExcellentImage"));
    }
}
