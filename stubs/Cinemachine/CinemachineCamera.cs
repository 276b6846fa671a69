// Stand-in for Unity.Cinemachine.CinemachineCamera (Cinemachine): its Priority; no camera blending.
using UnityEngine;

namespace Unity.Cinemachine
{
    public class CinemachineCamera : MonoBehaviour
    {
        [SerializeField] private int priority;

        public int Priority
        {
            get => priority;
            set => priority = value;
        }
    }
}
