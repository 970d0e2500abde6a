/*
 * Destroys its GameObject once the assigned or same-object ParticleSystem stops being alive; with
 * neither present it does nothing.
 */
using UnityEngine;

public class GFXAutoDestroyBeh : MonoBehaviour {

    public ParticleSystem ps;

    private void Start() {
        if (ps == null) {
            ps = GetComponent<ParticleSystem> ();
        }
    }

    private void Update() {
        if (ps != null && !ps.IsAlive()) {
            UnityEngine.Object.Destroy (gameObject);
        }
    }
}
