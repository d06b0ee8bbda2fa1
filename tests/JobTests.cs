/*
 * Each test starts from a fresh stage 1 with no axis input and deltaTime set to 1, so per-second
 * rates equal per-frame amounts, then drives Host frames and checks the static state. The
 * constructor reset is needed because Host, Input and Time are static and shared by all tests.
 */
using UnityEngine;
using Xunit;
using static Host;

public class JobTests
{
    public JobTests()
    {
        Input.axes.Clear();
        Time.deltaTime = 1;
        Layout(1);
    }

    [Fact]
    public void RollAddsOneImpulsePerAxisEachStepAndTheCameraFollows()
    {
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -1;
        Frame();
        Frame();
        Assert.Equal(new Vector3(2, 0, -2), Body.velocity);
        Assert.Equal(new Vector3(0, 6, -8), Camera.transform.position - Ball.transform.position);
    }

    [Fact]
    public void JumpIsRefusedUntilAFloorTouchAndThePadStillLifts()
    {
        Jump();
        Jump();
        // The last spinner has no Collider, so this is a collision with something other than the
        // floor.
        Frame(Spinners[^1]);
        Frame(Pad);
        Jump();
        Assert.Equal(70, Body.velocity.y);
        Frame(Floor);
        Jump();
        Assert.Equal(100, Body.velocity.y);
    }

    [Fact]
    public void CounterShowsTheTotalAndEachItemOnce()
    {
        Assert.Equal("/ 2", Manager.Total.text);
        Frame(Item);
        // The second touch meets an inactive item, which Frame skips.
        Frame(Item);
        Assert.False(Item.activeSelf);
        Assert.Equal("1", Manager.GotItem.text);
        Assert.True(Ball.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void FallOrPointShortOfItemsReloadsTheStageAndAllItemsLoadTheNext()
    {
        Frame(Item);
        Ball.transform.position = new Vector3(0, -0.1f, 0);
        Frame();
        // Layout reassigns the Item field on reload, so this checks the new stage's item.
        Assert.True(Item.activeSelf);
        Frame(Item);
        Frame(Point);
        Assert.True(Item.activeSelf);
        Frame(Item);
        Frame(Item2);
        Frame(Point);
        Assert.Equal(2, Manager.Stage);
    }

    [Fact]
    public void SpinnersTurnAtRotateDegreesASecondAboutTheirWorldAxis()
    {
        Frame();
        Assert.Equal(new Vector3[] { new(0, 5, 0), new(0, 30, 0), new(0, 60, 0), new(0, 90, 0), new(0, 0, 45) },
            Spinners.ConvertAll(o => o.transform.eulerAngles));
    }
}
