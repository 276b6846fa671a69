// Stand-in for FMODUnity.EventReference (FMOD for Unity): names an FMOD event by its path.
using System;

namespace FMODUnity
{
    [Serializable]
    public struct EventReference
    {
        /// <summary>
        /// Only a path here; FMOD for Unity's EventReference also carries a Guid.
        /// </summary>
        public string Path;
    }
}
