/*
 * Destroys anything colliding with this object, counting each in destroyCount.
 */
using UnityEngine;

public class DestroyByContact : MonoBehaviour {

    public int destroyCount;

    private void OnCollisionEnter(Collision c)
    {
        Destroy(c.gameObject);
        destroyCount++;
    }
}
