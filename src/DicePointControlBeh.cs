/*
 * Passes a face rotation to the dice material every frame as the _RotateMatrix shader matrix, so
 * setting rot changes which face is shown.
 */
using UnityEngine;

public class DicePointControlBeh : MonoBehaviour
{
    public static readonly Vector3[] RotationFromPoint =
        new Vector3[] { new Vector3(0.0f, 270.0f, 0), new Vector3(90.0f, 0.0f, 0.0f),  new Vector3(0, 0.0f, 0.0f),
            new Vector3(180.0f, 0.0f, 0),  new Vector3(270.0f, 0.0f, 0.0f),  new Vector3(0.0f, 90.0f, 0)};

    public Vector3 rot = Vector3.zero;

    private Material mat;

    void Awake()
    {
        mat = renderer.material;
    }

    void Update()
    {
        Matrix4x4 rotMat = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(rot), Vector3.one);
        mat.SetMatrix("_RotateMatrix", rotMat);
    }

    /// <summary>
    /// Points 1 to 6 index the table at point - 1; any other value gives a zero rotation, the same
    /// as point 3.
    /// </summary>
    public static Vector3 GetRotByPoint(int point)
    {
        if (point >= 1 && point <= 6)
        {
            return RotationFromPoint[point - 1];
        }
        return Vector3.zero;
    }
}
