/*
 * Spawns a server copy and a linked client copy of the fire and drives the server through its
 * wrapper. The tests check that the client picks up server changes only after the server's
 * FixedUpdate, and that changes this small are not carried over. They also check that the client
 * RPC methods act only on a client copy, and that a client applies nothing after OnDestroy.
 */
using System.Reflection;
using Unity.Netcode;
using UnityEngine;
using Varwin.Types.Fire_495fc9f5a2c341d4b55648c57c1ea8c9;
using Varwin.Types.Fire_6c38a0a6462642f5bff31d3e29cf5c2b;
using Xunit;

public class NetworkFireTests
{
    private readonly GameObject _server = Program.BuildFireObject();
    private readonly GameObject _client = Program.BuildFireObject();
    private readonly FireWrapper _serverWrapper;

    /// <summary>
    /// The order matters: the server spawns before the client links to it, and the wrapper goes on
    /// the server so actions change the server side.
    /// </summary>
    public NetworkFireTests()
    {
        _server.GetComponent<NetworkObject>().Spawn();
        _client.GetComponent<NetworkObject>().SpawnAsClientOf(_server.GetComponent<NetworkObject>());
        _serverWrapper = new FireWrapper(_server);
    }

    private Fire ClientFire => _client.GetComponent<Fire>();

    /// <summary>
    /// Calls a private RPC method by reflection on the given copy. The Netcode shown here runs a
    /// ClientRpc only where it is called, so this imitates delivery to that copy alone.
    /// </summary>
    private static void InvokeRpc(GameObject fireObject, string name) =>
        typeof(NetworkFire).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fireObject.GetComponent<NetworkFire>(), null);

    [Fact]
    public void ServerChangesReachTheClientAfterFixedUpdate()
    {
        _serverWrapper.SetColorTint(0.2f, 0.4f, 0.6f, 1f);
        _serverWrapper.SetSpeedFactor(2f);
        _serverWrapper.SetLiveTimeFactor(3f);
        _server.SendMessage("FixedUpdate");

        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 1f), ClientFire.ColorTint);
        Assert.Equal((2f, 3f), (ClientFire.SpeedOfParticles, ClientFire.LiveTime));
        Assert.All(ClientFire.GetComponentsInChildren<ParticleSystem>(true), particleSystem =>
            Assert.Equal((2f, 3f), (particleSystem.main.simulationSpeed, particleSystem.main.startLifetimeMultiplier)));

        // Speed moves by 0.0005 and red by 0.0005. The client still shows 2 and 0.2 afterwards, so
        // the test expects changes this small not to be sent.
        _serverWrapper.SetSpeedFactor(2.0005f);
        _serverWrapper.SetColorTint(0.2005f, 0.4f, 0.6f, 1f);
        _server.SendMessage("FixedUpdate");
        Assert.Equal(2f, ClientFire.SpeedOfParticles);
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 1f), ClientFire.ColorTint);
    }

    [Fact]
    public void ClientRpcsPlayAndStopOnlyTheClient()
    {
        // The first system found, root first and then depth first, which is the one under
        // Flames_0.
        var particleSystem = ClientFire.GetComponentInChildren<ParticleSystem>(true);
        InvokeRpc(_client, "PlayClientRpc");
        Assert.True(particleSystem.isPlaying);
        InvokeRpc(_client, "StopClientRpc");
        Assert.False(particleSystem.isPlaying);

        // Called on the server copy, the RPC is expected to leave the server's systems stopped,
        // because its body should act only where IsServer is false.
        InvokeRpc(_server, "PlayClientRpc");
        Assert.False(_server.GetComponent<Fire>().GetComponentInChildren<ParticleSystem>(true).isPlaying);
    }

    [Fact]
    public void ClientAppliesNoChangesAfterOnDestroy()
    {
        _client.GetComponent<NetworkFire>().OnDestroy();

        _serverWrapper.SetSpeedFactor(2f);
        _server.SendMessage("FixedUpdate");

        // 1 is Fire's starting SpeedOfParticles, so the client ignored the change sent after
        // OnDestroy.
        Assert.Equal(1f, ClientFire.SpeedOfParticles);
    }
}
