// Stand-in for the vehicle-physics package (namespace EVP), outside code that can't be had: the
// audio is a component to switch on and off, and the telemetry holds what the host's `drive` sets.
using UnityEngine;

namespace EVP
{
    public class VehicleAudio : MonoBehaviour
    {
    }

    public class VehicleTelemetry : MonoBehaviour
    {
        public float rpm;
        public float km;
        public float gear;
    }
}
