// Stand-in for the Unity.Netcode networking package: server and client copies live in one process.
// A [ClientRpc] call is not carried to the clients here; it runs only where it is made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Unity.Netcode
{
    public class ClientRpcAttribute : Attribute { }

    public class NetworkBehaviour : MonoBehaviour
    {
        public bool IsServer { get; internal set; }

        public virtual void OnNetworkSpawn() { }

        public virtual void OnDestroy() { }
    }

    public class NetworkObject : MonoBehaviour
    {
        public void Spawn() => Spawn(true);

        // Not a real API: spawns this object as the client copy of an already spawned server object.
        public void SpawnAsClientOf(NetworkObject server)
        {
            const BindingFlags fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var (source, copy) in server.GetComponentsInChildren<NetworkBehaviour>(true).Zip(GetComponentsInChildren<NetworkBehaviour>(true)))
            {
                foreach (var field in copy.GetType().GetFields(fields).Where(field => typeof(NetworkVariableBase).IsAssignableFrom(field.FieldType)))
                {
                    var sourceField = source.GetType().GetField(field.Name, fields);
                    if (sourceField?.FieldType == field.FieldType)
                    {
                        ((NetworkVariableBase)sourceField.GetValue(source)).Link((NetworkVariableBase)field.GetValue(copy));
                    }
                }
            }

            Spawn(false);
        }

        private void Spawn(bool isServer)
        {
            foreach (var behaviour in GetComponentsInChildren<NetworkBehaviour>(true))
            {
                behaviour.IsServer = isServer;
                behaviour.OnNetworkSpawn();
            }
        }
    }

    public abstract class NetworkVariableBase
    {
        internal abstract void Link(NetworkVariableBase copy);
    }

    public class NetworkVariable<T> : NetworkVariableBase
    {
        private readonly List<NetworkVariable<T>> _copies = new List<NetworkVariable<T>>();
        private T _value;

        public Action<T, T> OnValueChanged;

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                var previousValue = _value;
                _value = value;
                OnValueChanged?.Invoke(previousValue, value);
                foreach (var copy in _copies)
                {
                    copy.Value = value;
                }
            }
        }

        // The copy takes the current value without firing OnValueChanged, then follows later changes.
        internal override void Link(NetworkVariableBase copy)
        {
            var linked = (NetworkVariable<T>)copy;
            linked._value = _value;
            _copies.Add(linked);
        }
    }
}
