// Stand-in for the dashboard package's RCCDashboardInputs, outside code that can't be had: it holds
// the values that RCCUIDashboardDisplay hands it.
using UnityEngine;

public class RCCDashboardInputs : MonoBehaviour
{
    public float RPM;
    public float KMH;
    public float Gear;
}
