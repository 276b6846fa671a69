// Stand-in for FMOD.Studio.EventInstance (FMOD audio engine, the audio device): prints which event starts or stops playing.
using System;

namespace FMOD.Studio
{
    public struct EventInstance
    {
        private readonly string path;

        internal EventInstance(string path)
        {
            this.path = path;
        }

        public RESULT start()
        {
            Console.WriteLine($"[audio] {path} starts playing");
            return RESULT.OK;
        }

        public RESULT stop(STOP_MODE mode)
        {
            Console.WriteLine($"[audio] {path} stops playing");
            return RESULT.OK;
        }

        public RESULT release()
        {
            return RESULT.OK;
        }
    }
}
