// Stand-in for UnityEngine.Coroutine (Unity engine): a routine that the frame step resumes; it may yield null, WaitForSeconds,
// WaitUntil, a Coroutine (waited for) or an IEnumerator (run nested and waited for).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Coroutine
    {
        private static readonly object NextFrame = new object();

        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        private object waitingFor;
        private int yieldFrame;
        private double resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            routines.Push(routine);
        }

        internal bool IsDone { get; private set; }

        internal void Resume()
        {
            if (IsDone || !IsReady())
                return;
            waitingFor = null;
            Advance();
        }

        internal void Advance()
        {
            while (!IsDone)
            {
                IEnumerator routine = routines.Peek();
                bool moved;
                try
                {
                    moved = routine.MoveNext();
                }
                catch (Exception exception)
                {
                    Engine.LogException(exception);
                    Finish();
                    return;
                }
                if (IsDone)
                    return;
                if (!moved)
                {
                    routines.Pop();
                    if (routines.Count == 0)
                        Finish();
                    continue;
                }
                object current = routine.Current;
                if (current is IEnumerator nested)
                {
                    routines.Push(nested);
                    continue;
                }
                if (current is Coroutine other && other.IsDone)
                    continue;
                waitingFor = current ?? NextFrame;
                yieldFrame = Engine.FrameCount;
                // This stub may resume up to 0.0001 before the full wait has passed; Unity resumes
                // only once it has.
                if (current is WaitForSeconds wait)
                    resumeTime = Engine.Clock + wait.seconds - 0.0001;
                return;
            }
        }

        internal void Finish()
        {
            IsDone = true;
            Engine.coroutines.Remove(this);
        }

        private bool IsReady()
        {
            switch (waitingFor)
            {
                case Coroutine other:
                    return other.IsDone;
                case WaitForSeconds:
                    return Engine.FrameCount > yieldFrame && Engine.Clock >= resumeTime;
                case WaitUntil until:
                    if (Engine.FrameCount <= yieldFrame)
                        return false;
                    try
                    {
                        return until.predicate();
                    }
                    catch (Exception exception)
                    {
                        Engine.LogException(exception);
                        Finish();
                        return false;
                    }
                default:
                    return Engine.FrameCount > yieldFrame;
            }
        }
    }
}
