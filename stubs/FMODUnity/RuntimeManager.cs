// Stand-in for FMODUnity.RuntimeManager (FMOD for Unity): makes an event instance of the audio device's stand-in.
using FMOD.Studio;

namespace FMODUnity
{
    public static class RuntimeManager
    {
        public static EventInstance CreateInstance(EventReference eventReference)
        {
            // Any path gives an instance here; FMOD for Unity throws when it cannot find the
            // event.
            return new EventInstance(eventReference.Path);
        }
    }
}
