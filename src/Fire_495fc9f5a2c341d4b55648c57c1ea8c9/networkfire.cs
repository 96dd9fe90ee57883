/*
 * Mirrors a Fire effect's color, particle speed, live time and play/stop commands from the server
 * to clients using Netcode for GameObjects. On the server, spawn seeds three network variables
 * from the Fire component, FixedUpdate keeps them current, and the Fire's PlayCalled and
 * StopCalled events are forwarded as client RPCs. Clients apply these changes and RPCs to their
 * own Fire. OnDestroy removes the same subscriptions that its matching branch of OnNetworkSpawn
 * added.
 */
using UnityEngine;
using Varwin.WWW;
using Unity.Netcode;
using Varwin.Public;
using Varwin.Services.Communication;
using Varwin.UIElements;

namespace Varwin.Types.Fire_495fc9f5a2c341d4b55648c57c1ea8c9
{
    public class NetworkFire : NetworkBehaviour
    {
        /// <summary>
        /// Only the server writes these; clients react to them through OnValueChanged.
        /// </summary>
        public NetworkVariable<Color> Color = new NetworkVariable<Color>();
        public NetworkVariable<float> Speed = new NetworkVariable<float>();
        public NetworkVariable<float> LiveTime = new NetworkVariable<float>();

        /// <summary>
        /// Fire component on the same GameObject, fetched at spawn; every other method assumes
        /// OnNetworkSpawn has already set it.
        /// </summary>
        private Fire _targetBehaviour;

        public override void OnNetworkSpawn()
        {
            _targetBehaviour = GetComponent<Fire>();
            // The server is the source of values and commands, and clients only listen. A host
            // takes this branch, so it never registers the change callbacks.
            if (IsServer)
            {
                Color.Value = _targetBehaviour.ColorTint;
                Speed.Value = _targetBehaviour.SpeedOfParticles;
                LiveTime.Value = _targetBehaviour.LiveTime;
                _targetBehaviour.PlayCalled += OnPlay;
                _targetBehaviour.StopCalled += OnStop;
            }
            else
            {
                Color.OnValueChanged += OnColorChanged;
                Speed.OnValueChanged += OnSpeedChanged;
                LiveTime.OnValueChanged += OnLiveTimeChanged;
            }
        }

        private void OnStop()
        {
            StopClientRpc();
        }

        private void OnPlay()
        {
            PlayClientRpc();
        }

        [ClientRpc]
        private void PlayClientRpc()
        {
            // On a host this RPC also runs locally, but the event came from the host's own Fire,
            // so replaying it is skipped.
            if (IsServer)
            {
                return;
            }

            _targetBehaviour.Play();
        }

        [ClientRpc]
        private void StopClientRpc()
        {
            if (IsServer)
            {
                return;
            }

            _targetBehaviour.Stop();
        }

        private void OnLiveTimeChanged(float previousValue, float newValue)
        {
            _targetBehaviour.SetLiveTimeFactor(newValue);
        }

        private void OnSpeedChanged(float previousValue, float newValue)
        {
            _targetBehaviour.SetSpeedFactor(newValue);
        }

        private void OnColorChanged(Color previousValue, Color newValue)
        {
            _targetBehaviour.ColorTint = newValue;
        }

        void FixedUpdate()
        {
            if (!IsServer)
            {
                return;
            }
            
            // Polling each physics step with a 0.001 tolerance avoids rewriting, and so resending,
            // values for tiny float differences; a live time going from 2.0 to 2.0005 is not sent.
            if (!IsEqual(_targetBehaviour.ColorTint, Color.Value))
            {
                Color.Value = _targetBehaviour.ColorTint;
            }

            if (Mathf.Abs(_targetBehaviour.LiveTime - LiveTime.Value) > 0.001f)
            {
                LiveTime.Value = _targetBehaviour.LiveTime;
            }

            if (Mathf.Abs(_targetBehaviour.SpeedOfParticles - Speed.Value) > 0.001f)
            {
                Speed.Value = _targetBehaviour.SpeedOfParticles;
            }
        }

        /// <summary>
        /// Channels are compared one at a time; r, g, b and a must each differ by less than 0.001
        /// for the colors to count as equal.
        /// </summary>
        bool IsEqual(Color first, Color second)
        {
            var r = Mathf.Abs(first.r - second.r) < 0.001f;
            var g = Mathf.Abs(first.g - second.g) < 0.001f;
            var b = Mathf.Abs(first.b - second.b) < 0.001f;
            var a = Mathf.Abs(first.a - second.a) < 0.001f;

            return r && g && b && a;
        }

        public override void OnDestroy()
        {
            if (IsServer)
            {
                _targetBehaviour.PlayCalled -= OnPlay;
                _targetBehaviour.StopCalled -= OnStop;
            }
            else
            {
                Color.OnValueChanged -= OnColorChanged;
                Speed.OnValueChanged -= OnSpeedChanged;
                LiveTime.OnValueChanged -= OnLiveTimeChanged;
            }
        }
    }
}
