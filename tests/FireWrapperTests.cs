/*
 * Checks that FireWrapper, built on an object that is not spawned, binds to the object's
 * components by descriptor name and passes each action through Fire to every particle system.
 * xUnit creates a new instance for each test, so every test gets its own fire object.
 */
using System;
using Unity.Netcode;
using UnityEngine;
using Varwin.Public;
using Varwin.Types.Fire_495fc9f5a2c341d4b55648c57c1ea8c9;
using Varwin.Types.Fire_6c38a0a6462642f5bff31d3e29cf5c2b;
using Xunit;

public class FireWrapperTests
{
    private readonly GameObject _fireObject = Program.BuildFireObject();

    /// <summary>
    /// Searches the root and both children; only the two children hold systems.
    /// </summary>
    private ParticleSystem[] ParticleSystems => _fireObject.transform.GetComponentsInChildren<ParticleSystem>(true);

    [Fact]
    public void WrapperFindsFireAndEachNamedEntry()
    {
        var wrapper = new FireWrapper(_fireObject);

        Assert.Same(_fireObject.GetComponent<Fire>(), wrapper.Fire_0);
        Assert.Same(_fireObject.GetComponent<NetworkFire>(), wrapper.NetworkFire_0);
        Assert.Same(_fireObject.GetComponent<NetworkObject>(), wrapper.NetworkObject_0);
        // No descriptor entry has this name, so the wrapper is expected to leave it null rather
        // than fail.
        Assert.Null(wrapper.ParticleSystemController_0);

        // Entry 0 still holds the NetworkFire but is now named "NetworkObject_0", so the name
        // points at the wrong type, and construction is expected to throw InvalidCastException.
        _fireObject.GetComponent<VarwinObjectDescriptor>().Components[0].Name = "NetworkObject_0";
        Assert.Throws<InvalidCastException>(() => new FireWrapper(_fireObject));
    }

    [Fact]
    public void SetColorTintReachesFireAndParticleSystems()
    {
        new FireWrapper(_fireObject).SetColorTint(1f, 0.5f, 0f, 0.25f);

        var tint = new Color(1f, 0.5f, 0f, 0.25f);
        Assert.Equal(tint, _fireObject.GetComponent<Fire>().ColorTint);
        Assert.All(ParticleSystems, particleSystem => Assert.Equal(tint, particleSystem.main.startColor));
    }

    [Fact]
    public void PlayThenStopDrivesParticleSystemsAndRaisesEvents()
    {
        var wrapper = new FireWrapper(_fireObject);
        // A string log records the order of the events, not just that they happened.
        var calls = "";
        wrapper.Fire_0.PlayCalled += () => calls += "play ";
        wrapper.Fire_0.StopCalled += () => calls += "stop";

        wrapper.Play();
        Assert.All(ParticleSystems, particleSystem => Assert.True(particleSystem.isPlaying));
        wrapper.Stop();
        Assert.All(ParticleSystems, particleSystem => Assert.False(particleSystem.isPlaying));
        // "play stop" shows that each event fired exactly once and in call order.
        Assert.Equal("play stop", calls);
    }

    [Fact]
    public void SpeedAndLiveTimeEachReachTheirOwnValues()
    {
        var wrapper = new FireWrapper(_fireObject);

        wrapper.SetSpeedFactor(2f);
        wrapper.SetLiveTimeFactor(3f);

        Assert.Equal(2f, wrapper.Fire_0.SpeedOfParticles);
        Assert.Equal(3f, wrapper.Fire_0.LiveTime);
        // Speed and lifetime are compared as one tuple per system, so a setter that overwrote the
        // other's value would fail here.
        Assert.All(ParticleSystems, particleSystem => Assert.Equal((2f, 3f), (particleSystem.main.simulationSpeed, particleSystem.main.startLifetimeMultiplier)));
    }
}
