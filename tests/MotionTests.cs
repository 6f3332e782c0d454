/*
 * Checks the two movers. A patrol is sampled frame by frame and must turn at both ends. A follower
 * must close on its target while keeping the offset it started with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PatrolTurnsAtBothEndsWithoutStandingStill(bool startLeft)
    {
        BackAndForth patrol = new GameObject("Patrol").AddComponent<BackAndForth>();
        patrol.transform.position = new Vector3(2f, 0f, 0f);
        PlayerLoop.SetField(patrol, "speed", 5f);
        PlayerLoop.SetField(patrol, "startLeft", startLeft);
        List<float> xs = new List<float>();
        for (int frame = 0; frame < 450; frame++)
        {
            Run(1);
            xs.Add(patrol.transform.position.x);
        }
        Assert.Equal(startLeft, xs[0] < 2f);
        // Starting from x 2, the patrol reaches 12 and -8, ten either side, to three decimals.
        Assert.Equal(12f, xs.Max(), 3);
        Assert.Equal(-8f, xs.Min(), 3);
        // Each sample differs from the one before by more than 0.01, so the patrol never pauses at
        // a turn.
        Assert.All(xs.Zip(xs.Skip(1)), step => Assert.True(Math.Abs(step.First - step.Second) > 0.01f));
    }

    [Fact]
    public void FollowerEasesTowardTheTargetKeepingItsStartingOffset()
    {
        GameObject player = new GameObject("Player");
        Follow camera = new GameObject("Camera").AddComponent<Follow>();
        camera.transform.position = new Vector3(0f, 1f, -10f);
        PlayerLoop.SetField(camera, "target", player.transform);
        Run(1);
        player.transform.position = new Vector3(4f, 0f, 0f);
        Vector3 wanted = new Vector3(4f, 1f, -10f);
        Run(1);
        // After one frame the follower is partway: no longer the full 4 away, yet not arrived.
        Assert.InRange(Vector3.Distance(camera.transform.position, wanted), 0.1f, 3.9f);
        Run(300);
        Assert.InRange(Vector3.Distance(camera.transform.position, wanted), 0f, 0.01f);
    }
}
