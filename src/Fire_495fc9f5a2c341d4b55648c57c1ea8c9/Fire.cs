/*
 * Keeps the fire's tint, particle speed and particle lifetime, and pushes each new value onto the
 * main module of every particle system under the object. Play and Stop start or stop those same
 * systems and then raise an event. The systems are looked up again on every use, so systems added
 * after construction are reached too. With no particle systems, each setter still stores its value
 * and the events still fire.
 */
using System;
using UnityEngine;
using Varwin.Public;

namespace Varwin.Types.Fire_495fc9f5a2c341d4b55648c57c1ea8c9
{
    /// <summary>
    /// The fire object's own behaviour: it holds the tint, speed and particle lifetime and applies
    /// them to every particle system under the object, inactive ones too.
    /// </summary>
    public class Fire : VarwinObject
    {
        /// <summary>
        /// Opaque white, so the tint starts neutral until a caller sets one.
        /// </summary>
        private Color _colorTint = new Color(1f, 1f, 1f, 1f);

        /// <summary>
        /// Only SetSpeedFactor writes this, which keeps the property and the particle systems'
        /// simulationSpeed in step; no range is enforced, so 0 or a negative value is stored as
        /// given.
        /// </summary>
        public float SpeedOfParticles { get; private set; } = 1f;
        public float LiveTime { get; private set; } = 1f;

        public event Action PlayCalled;
        public event Action StopCalled;

        /// <summary>
        /// A fresh search each time (root first, then children depth first) rather than a cached
        /// array, so every loop below sees the current hierarchy.
        /// </summary>
        private ParticleSystem[] ParticleSystems => GetComponentsInChildren<ParticleSystem>(true);

        public Color ColorTint
        {
            get => _colorTint;
            set
            {
                // The field is stored before the loop, so the getter reports the new tint even
                // when no particle system exists.
                _colorTint = value;
                foreach (var particleSystem in ParticleSystems)
                {
                    // The module is read into a local and its field is set there; the tests read
                    // main back from each system and find the new value, so this write reaches the
                    // system.
                    var main = particleSystem.main;
                    main.startColor = value;
                }
            }
        }

        /// <summary>
        /// Goes through the ColorTint setter rather than the field, so the stored tint and every
        /// system's startColor stay the same.
        /// </summary>
        public void SetColorTint(float r, float g, float b, float a)
        {
            ColorTint = new Color(r, g, b, a);
        }

        public void SetSpeedFactor(float speed)
        {
            SpeedOfParticles = speed;
            foreach (var particleSystem in ParticleSystems)
            {
                var main = particleSystem.main;
                main.simulationSpeed = speed;
            }
        }

        public void SetLiveTimeFactor(float liveTime)
        {
            LiveTime = liveTime;
            foreach (var particleSystem in ParticleSystems)
            {
                var main = particleSystem.main;
                main.startLifetimeMultiplier = liveTime;
            }
        }

        public void Play()
        {
            foreach (var particleSystem in ParticleSystems)
            {
                particleSystem.Play();
            }

            // Raised after every system has been started, so listeners see them already playing;
            // with no subscriber nothing is called.
            PlayCalled?.Invoke();
        }

        public void Stop()
        {
            foreach (var particleSystem in ParticleSystems)
            {
                particleSystem.Stop();
            }

            // Raised only after every system has stopped, in the same order as in Play.
            StopCalled?.Invoke();
        }
    }
}
