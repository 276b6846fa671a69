// Stand-in for FMOD.RESULT (FMOD audio engine).
namespace FMOD
{
    public enum RESULT
    {
        /// <summary>
        /// Only OK exists here; FMOD defines many more result codes.
        /// </summary>
        OK
    }
}
