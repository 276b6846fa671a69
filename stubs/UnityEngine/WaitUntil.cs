// Stand-in for UnityEngine.WaitUntil (Unity engine): a coroutine waits until the predicate holds, tested each frame.
using System;

namespace UnityEngine
{
    public class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }
    }
}
