// Stand-ins for the particle and VFX component libraries: the project only holds fields of them.
using UnityEngine;

namespace ParticlesSystemLibrary
{
    public class ParticleSystemController : MonoBehaviour { }
    public class TwoColorSetter : MonoBehaviour { }
    public class OneColorSetter : MonoBehaviour { }
    public class EmissionRateSetter : MonoBehaviour { }
    public class LifetimeSetter : MonoBehaviour { }
    public class PlaybackSetter : MonoBehaviour { }
    public class StartRotationSetter : MonoBehaviour { }
}

namespace Varwin.education_vfx.Shared.VFXPhysicsOverride
{
    public class VFXPhysicsOverride : MonoBehaviour { }
}
