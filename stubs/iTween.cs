// Stand-in for the iTween library's camera fade, a renderer's effect: one full-screen overlay Image whose alpha is set at once.
using UnityEngine;
using UnityEngine.UI;

public class iTween
{
    public static Image cameraFade;

    public static void CameraFadeAdd()
    {
        if (cameraFade == null)
            cameraFade = new GameObject("iTween Camera Fade").AddComponent<Image>();
    }

    public static void CameraFadeFrom(float amount, float time) => Fade("from", amount, time);

    public static void CameraFadeTo(float amount, float time) => Fade("to", amount, time);

    static void Fade(string way, float amount, float time)
    {
        cameraFade.color = new Color(0, 0, 0, amount);
        Debug.Log("Camera fade " + way + " " + amount + " over " + time + " s");
    }
}
