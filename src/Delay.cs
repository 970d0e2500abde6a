using UnityEngine;

/// <summary>
/// Delay in seconds of the effect it sits on; other scripts read it to time their sounds.
/// </summary>
public class Delay : MonoBehaviour
{
    public float delayTime;
}
