// The host's part, as the engine and the platform would do it: builds the fire object, spawns it on a
// server and as a client copy, and runs one FireWrapper action a line of standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Unity.Netcode;
using UnityEngine;
using Varwin.Public;
using Varwin.Types.Fire_495fc9f5a2c341d4b55648c57c1ea8c9;
using Varwin.Types.Fire_6c38a0a6462642f5bff31d3e29cf5c2b;

public static class Program
{
    /// <summary>
    /// Builds a fire object: a root holding a descriptor, Fire, NetworkFire and NetworkObject, plus
    /// two child objects that each hold one particle system. The descriptor lists only the two
    /// network components, by name; Fire gets no entry.
    /// </summary>
    public static GameObject BuildFireObject()
    {
        var root = new GameObject("Fire");
        var descriptor = root.AddComponent<VarwinObjectDescriptor>();
        root.AddComponent<Fire>();
        // The NetworkFire entry is Components[0], which the wrapper test renames to check a name
        // bound to the wrong type.
        descriptor.Components.Add(new ComponentReference { Name = "NetworkFire_0", Component = root.AddComponent<NetworkFire>() });
        descriptor.Components.Add(new ComponentReference { Name = "NetworkObject_0", Component = root.AddComponent<NetworkObject>() });
        // Two children, so every Fire loop and every printed line covers more than one particle
        // system.
        for (var i = 0; i < 2; i++)
        {
            var flames = new GameObject("Flames_" + i);
            flames.AddComponent<ParticleSystem>();
            flames.transform.SetParent(root.transform);
        }

        return root;
    }

    public static void Main()
    {
        var server = BuildFireObject();
        var client = BuildFireObject();
        // The server is spawned first, because SpawnAsClientOf links the client's network
        // variables to those of an already spawned server.
        server.GetComponent<NetworkObject>().Spawn();
        client.GetComponent<NetworkObject>().SpawnAsClientOf(server.GetComponent<NetworkObject>());
        // Only the server gets a wrapper, so input changes the server. The client shows a change
        // only after it is carried over by the variables linked above.
        var wrapper = new FireWrapper(server);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so extra spaces are harmless. A blank line gives no words
            // and a null action, and is reported as an error.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var action = words.Length == 0 ? null : typeof(FireWrapper).GetMethod(words[0]);
            // Parsing uses the invariant culture, so "SetColorTint 1 0.5 0 0.25" yields four
            // floats, while "0,5" fails to parse and becomes null.
            var numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? (object)number : null).ToArray();
            // A line is rejected if the method lacks [Action], its parameter count differs from
            // the number of words, or any word is not a number.
            if (action?.GetCustomAttribute<ActionAttribute>() == null || action.GetParameters().Length != numbers.Length || numbers.Contains(null))
            {
                Console.WriteLine($"error: '{line}' is not an action with its numbers");
                continue;
            }

            action.Invoke(wrapper, numbers);
            // FixedUpdate goes only to the root's components, which is where the server pushes its
            // changes on to the client.
            server.SendMessage("FixedUpdate");
            Console.WriteLine($"server {Describe(server)} | client {Describe(client)}");
        }
    }

    /// <summary>
    /// The root holds no particle system, so each description lists the two children's systems in
    /// order.
    /// </summary>
    private static string Describe(GameObject fireObject)
    {
        var fire = fireObject.GetComponent<Fire>();
        var particles = fire.GetComponentsInChildren<ParticleSystem>(true).Select(particleSystem =>
            string.Format(CultureInfo.InvariantCulture, "[{0} {1} speed {2} lifetime {3}]", particleSystem.isPlaying ? "playing" : "stopped",
                particleSystem.main.startColor, particleSystem.main.simulationSpeed, particleSystem.main.startLifetimeMultiplier));
        return string.Format(CultureInfo.InvariantCulture, "tint {0} speed {1} live time {2} particles {3}", fire.ColorTint, fire.SpeedOfParticles, fire.LiveTime, string.Join(" ", particles));
    }
}
