using UnityEngine;

public class HealthSystem : MonoBehaviour {

    public bool invulnerable = false;

    protected static HealthSystem _instance;

    public static HealthSystem Instance
    {
        get
        {
            // A destroyed instance compares equal to null, so after a reload the new ball is found.
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(HealthSystem)) as HealthSystem;
            }
            return _instance;
        }
    }

    public void MakeTrueinvulnerable()
    {
        invulnerable = true;
        Debug.Log("invulnerable " + invulnerable);
    }
}
