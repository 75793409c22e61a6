using UnityEngine;



public class MobControl : MonoBehaviour {

    // Explode and SpellCollider only treat the mob as a threat or a target while this is true.
    public bool mobAlive = true;

    public void LoadDestroyObject()
    {

        // Cleared at once, so a second hit in the same frame finds the mob already dead.
        mobAlive = false;

        Destroy(gameObject);

    }

}
