/*
 * Unity component base whose subclasses must supply a scene name.
 */
using UnityEngine;

public abstract class AbsUIScene : MonoBehaviour
{
    protected abstract string SceneName { get; }
}
