// Stand-in for the Unity engine's audio mixer and its groups.
using System.Linq;

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }

    public class AudioMixer : Object
    {
        private readonly AudioMixerGroup[] groups;

        /// <summary>
        /// Unity's AudioMixer has no such public constructor; here the group names are set by the
        /// caller.
        /// </summary>
        public AudioMixer(params string[] groupNames)
        {
            groups = groupNames.Select(groupName => new AudioMixerGroup { name = groupName }).ToArray();
        }

        public AudioMixerGroup[] FindMatchingGroups(string subPath) => groups.Where(group => group.name.Contains(subPath)).ToArray();
    }
}
