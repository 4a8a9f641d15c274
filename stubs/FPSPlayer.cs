// Stand-in for the FPS asset's FPSPlayer: only the player's hit points that the scripts read.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public static float myhitPoints;
}
