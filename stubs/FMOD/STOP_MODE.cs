// Stand-in for FMOD.Studio.STOP_MODE (FMOD audio engine).
namespace FMOD.Studio
{
    public enum STOP_MODE
    {
        /// <summary>
        /// FMOD also defines IMMEDIATE, which is absent here.
        /// </summary>
        ALLOWFADEOUT
    }
}
