// Stand-ins for the engine's particle systems (legacy ParticleEmitter and ParticleSystem): they hold their settings, nothing is emitted.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component { }

    public class ParticleEmitter : Component
    {
        public bool enabled = true;
        public float minEmission, maxEmission;
        public Vector3 worldVelocity;
        public int particleCount { get { return 0; } }
    }
    public sealed class EllipsoidParticleEmitter : ParticleEmitter { }
}
