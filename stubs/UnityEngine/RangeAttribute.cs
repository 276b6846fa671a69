// Stand-in for UnityEngine.RangeAttribute (Unity inspector slider): no editor here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are dropped here; Unity keeps them as min and max.
        /// </summary>
        public RangeAttribute(float min, float max)
        {
        }
    }
}
