// Stand-in for the FPS asset's HealthText: only the health figure that the scripts read.
using UnityEngine;

public class HealthText : MonoBehaviour
{
    public static float myHealth;
}
