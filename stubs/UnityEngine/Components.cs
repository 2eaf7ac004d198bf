// Stand-in for the Unity engine's ParticleSystem, AudioSource, Vector3 and Debug.
using System.Runtime.CompilerServices;
using UnityEngine.Audio;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private bool emissionEnabled = true;

        public bool isPlaying { get; private set; }

        public EmissionModule emission => new(this);

        /// <summary>
        /// Only flips isPlaying; Unity's Play also emits particles and plays child systems.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public struct EmissionModule
        {
            private readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get => system.emissionEnabled;
                set => system.emissionEnabled = value;
            }
        }
    }

    public class AudioSource : Component
    {
        public AudioMixerGroup outputAudioMixerGroup;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new(0f, 0f, 0f);
    }

    public static class Debug
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
