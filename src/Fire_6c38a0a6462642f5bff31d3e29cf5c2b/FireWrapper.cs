/*
 * Wraps one scene object for the Varwin action system: the constructor reads the object's
 * VarwinObjectDescriptor, finds its Fire behaviour, and looks up a fixed set of named particle,
 * colour, network and physics components, storing each in a readonly field. After construction,
 * every public action method forwards its arguments unchanged to Fire_0, so the wrapper adds no
 * state or checks of its own. The constructor must therefore have run on a GameObject carrying a
 * descriptor before any action is invoked. Lookups that find nothing leave their fields null
 * instead of failing.
 */
namespace Varwin.Types.Fire_6c38a0a6462642f5bff31d3e29cf5c2b
{
    using global::System;
    using global::System.Linq;
    using global::UnityEngine;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::Varwin;
    using global::Varwin.Public;
    using global::Varwin.Types.Fire_6c38a0a6462642f5bff31d3e29cf5c2b;
    using global::Varwin.Types.Fire_495fc9f5a2c341d4b55648c57c1ea8c9;
    using global::ParticlesSystemLibrary;
    using global::Varwin.education_vfx.Shared.VFXPhysicsOverride;
    using global::Unity.Netcode;
    
    /// <summary>
    /// Exposes descriptor-registered components as public readonly fields, so code holding the
    /// wrapper can reach them directly; the fields are fixed once the constructor returns.
    /// </summary>
    public class FireWrapper : Wrapper
    {
        /// <summary>
        /// Source of every other field: Fire_0 is searched under it, and the remaining fields come
        /// from its Components list.
        /// </summary>
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        /// <summary>
        /// Receiver of every action method below; if it is null, each action throws
        /// NullReferenceException when called.
        /// </summary>
        public readonly Fire Fire_0;
        /// <summary>
        /// This field and each one after it up to NetworkObject_0 are filled in the constructor by
        /// matching a component name in the descriptor's Components list. A missing name leaves the
        /// field null, and the numeric suffixes are only part of the lookup key.
        /// </summary>
        public readonly ParticleSystemController ParticleSystemController_0;
        public readonly TwoColorSetter TwoColorSetter_0;
        public readonly TwoColorSetter TwoColorSetter_1;
        public readonly ParticleSystemController ParticleSystemController_1;
        public readonly OneColorSetter OneColorSetter_0;
        public readonly TwoColorSetter TwoColorSetter_2;
        public readonly TwoColorSetter TwoColorSetter_3;
        public readonly ParticleSystemController ParticleSystemController_2;
        public readonly OneColorSetter OneColorSetter_2;
        public readonly EmissionRateSetter EmissionRateSetter_0;
        public readonly LifetimeSetter LifetimeSetter_0;
        public readonly EmissionRateSetter EmissionRateSetter_1;
        public readonly LifetimeSetter LifetimeSetter_1;
        public readonly LifetimeSetter LifetimeSetter_2;
        public readonly EmissionRateSetter EmissionRateSetter_2;
        public readonly LifetimeSetter LifetimeSetter_3;
        public readonly EmissionRateSetter EmissionRateSetter_3;
        public readonly LifetimeSetter LifetimeSetter_4;
        public readonly EmissionRateSetter EmissionRateSetter_4;
        public readonly LifetimeSetter LifetimeSetter_5;
        public readonly EmissionRateSetter EmissionRateSetter_5;
        public readonly PlaybackSetter PlaybackSetter_0;
        public readonly PlaybackSetter PlaybackSetter_1;
        public readonly PlaybackSetter PlaybackSetter_2;
        public readonly PlaybackSetter PlaybackSetter_3;
        public readonly PlaybackSetter PlaybackSetter_4;
        public readonly PlaybackSetter PlaybackSetter_5;
        public readonly StartRotationSetter StartRotationSetter_0;
        public readonly StartRotationSetter StartRotationSetter_1;
        public readonly StartRotationSetter StartRotationSetter_2;
        public readonly StartRotationSetter StartRotationSetter_3;
        public readonly StartRotationSetter StartRotationSetter_4;
        public readonly StartRotationSetter StartRotationSetter_5;
        public readonly VFXPhysicsOverride VFXPhysicsOverride_0;
        public readonly ParticleSystemController ParticleSystemController_3;
        public readonly OneColorSetter OneColorSetter_1;
        public readonly LifetimeSetter LifetimeSetter_6;
        public readonly EmissionRateSetter EmissionRateSetter_6;
        public readonly PlaybackSetter PlaybackSetter_6;
        public readonly StartRotationSetter StartRotationSetter_6;
        public readonly NetworkFire NetworkFire_0;
        public readonly NetworkObject NetworkObject_0;
        
        /// <summary>
        /// Performs all lookups once, in declaration order, after the base constructor has run;
        /// later changes to the descriptor's Components list are not reflected in these readonly
        /// fields.
        /// </summary>
        public FireWrapper(GameObject gameObject) : base(gameObject)
        {
            // If the GameObject has no VarwinObjectDescriptor, the next line fails with an
            // exception and the wrapper is never created.
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true includes inactive children, so a disabled fire still resolves. The
            // first VarwinObject found is cast to Fire: if it is some other VarwinObject type the
            // cast throws InvalidCastException, and if none exists Fire_0 is simply null.
            Fire_0 = (Fire)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
            // FirstOrDefault returns the first entry whose Name equals the key exactly, using
            // case-sensitive string equality, so with duplicate names the earliest entry wins.
            // When no entry matches, ?. yields null and casting null succeeds, leaving the field
            // null. For example, a list without "TwoColorSetter_1" gives a null TwoColorSetter_1
            // with no error. A name that matches a component of the wrong type throws
            // InvalidCastException instead.
            ParticleSystemController_0 = (ParticleSystemController)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "ParticleSystemController_0")?.Component;
            // Each of these 42 lookups enumerates Components again from the start, so construction
            // cost grows with the list length times the number of fields.
            TwoColorSetter_0 = (TwoColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "TwoColorSetter_0")?.Component;
            TwoColorSetter_1 = (TwoColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "TwoColorSetter_1")?.Component;
            ParticleSystemController_1 = (ParticleSystemController)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "ParticleSystemController_1")?.Component;
            OneColorSetter_0 = (OneColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "OneColorSetter_0")?.Component;
            TwoColorSetter_2 = (TwoColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "TwoColorSetter_2")?.Component;
            TwoColorSetter_3 = (TwoColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "TwoColorSetter_3")?.Component;
            ParticleSystemController_2 = (ParticleSystemController)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "ParticleSystemController_2")?.Component;
            OneColorSetter_2 = (OneColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "OneColorSetter_2")?.Component;
            EmissionRateSetter_0 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_0")?.Component;
            LifetimeSetter_0 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_0")?.Component;
            EmissionRateSetter_1 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_1")?.Component;
            LifetimeSetter_1 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_1")?.Component;
            LifetimeSetter_2 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_2")?.Component;
            EmissionRateSetter_2 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_2")?.Component;
            LifetimeSetter_3 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_3")?.Component;
            EmissionRateSetter_3 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_3")?.Component;
            LifetimeSetter_4 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_4")?.Component;
            EmissionRateSetter_4 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_4")?.Component;
            LifetimeSetter_5 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_5")?.Component;
            EmissionRateSetter_5 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_5")?.Component;
            PlaybackSetter_0 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_0")?.Component;
            PlaybackSetter_1 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_1")?.Component;
            PlaybackSetter_2 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_2")?.Component;
            PlaybackSetter_3 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_3")?.Component;
            PlaybackSetter_4 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_4")?.Component;
            PlaybackSetter_5 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_5")?.Component;
            StartRotationSetter_0 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_0")?.Component;
            StartRotationSetter_1 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_1")?.Component;
            StartRotationSetter_2 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_2")?.Component;
            StartRotationSetter_3 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_3")?.Component;
            StartRotationSetter_4 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_4")?.Component;
            StartRotationSetter_5 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_5")?.Component;
            // Same name-and-cast pattern as above, applied to a type from the shared VFX physics
            // namespace.
            VFXPhysicsOverride_0 = (VFXPhysicsOverride)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "VFXPhysicsOverride_0")?.Component;
            ParticleSystemController_3 = (ParticleSystemController)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "ParticleSystemController_3")?.Component;
            OneColorSetter_1 = (OneColorSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "OneColorSetter_1")?.Component;
            LifetimeSetter_6 = (LifetimeSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "LifetimeSetter_6")?.Component;
            EmissionRateSetter_6 = (EmissionRateSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "EmissionRateSetter_6")?.Component;
            PlaybackSetter_6 = (PlaybackSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "PlaybackSetter_6")?.Component;
            StartRotationSetter_6 = (StartRotationSetter)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "StartRotationSetter_6")?.Component;
            // The two network-related components are resolved exactly like the visual ones, with
            // no extra handling when they are absent.
            NetworkFire_0 = (NetworkFire)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkFire_0")?.Component;
            NetworkObject_0 = (NetworkObject)VarwinObjectDescriptor.Components.FirstOrDefault(x => x.Name == "NetworkObject_0")?.Component;
        }
        
        /// <summary>
        /// The four {%} placeholders are filled in parameter order, so the first is r and the last
        /// is a; reordering the parameters would mislabel them.
        /// </summary>
        [ArgsFormatAttribute("r={%} g={%} b={%} a={%}")]
        [ActionAttribute("Set color tint", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "Задать оттенок")]
        public void SetColorTint(float r, float g, float b, float a)
        {
            // Channel values are passed through without clamping or validation, so the accepted
            // range and the behaviour on out-of-range input are decided entirely by
            // Fire.SetColorTint.
            Fire_0.SetColorTint(r, g, b, a);
        }
        
        #region Playback

        /// <summary>
        /// Play and Stop share the "playback" group key, which is what places them together as one
        /// action group.
        /// </summary>
        [ActionGroupAttribute("playback")]
        [ActionAttribute("play", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "воспроизвести")]
        public void Play()
        {
            // Forwards directly with no check of current state, so calling Play twice reaches
            // Fire.Play twice.
            Fire_0.Play();
        }
        
        /// <summary>
        /// Must keep the same group string as Play to stay in that group.
        /// </summary>
        [ActionGroupAttribute("playback")]
        [ActionAttribute("stop", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "остановить")]
        public void Stop()
        {
            // Like Play, this forwards without tracking whether the fire is running.
            Fire_0.Stop();
        }
        
        #endregion

        #region Animation Speed

        /// <summary>
        /// Задать скорость анимации пламени
        /// </summary>
        [ActionAttribute("Set speed", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "Задать скорость")]
        public void SetSpeedFactor(float speed)
        {
            // The speed is forwarded unchanged; zero or negative values are not filtered here.
            Fire_0.SetSpeedFactor(speed);
        }
        
        /// <summary>
        /// Задает время жизни частиц
        /// </summary>
        [ActionAttribute("Set live time", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "Задать время жизни частиц")]
        public void SetLiveTimeFactor(float liveTime)
        {
            // The value is forwarded unchanged to Fire.SetLiveTimeFactor, which alone decides how
            // it is interpreted and what happens with zero or negative input.
            Fire_0.SetLiveTimeFactor(liveTime);
        }

        #endregion
    }
}
