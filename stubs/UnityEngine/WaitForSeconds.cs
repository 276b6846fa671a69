// Stand-in for UnityEngine.WaitForSeconds (Unity engine): a coroutine waits this long on the game clock.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
