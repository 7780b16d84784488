using UnityEngine;

public class PlaneShadow : MonoBehaviour
{
    public float InitialScale = 0.3f;
    public Transform parent;

    float xPos;
    float zPos;

    void Start()
    {
        // The offset is taken once here; afterwards the shadow follows the parent on X and Z only
        // and keeps its own height.
        xPos = parent.position.x - transform.position.x;
        zPos = parent.position.z - transform.position.z;
    }

    void Update()
    {
        if(Time.timeScale == 0) // We do this so we don't wipe out the rotation from the main menu
            return;
        transform.position = new Vector3(parent.position.x - xPos, transform.position.y, parent.position.z - zPos);
        transform.rotation = parent.rotation;
        
        // Parent scale 1 gives 0.3; parent scale 4 gives 0.075, raised to the 0.15 floor.
        float newScale = Mathf.Max(InitialScale/parent.localScale.x, 0.15f);
        transform.localScale = new Vector3(newScale, 1, newScale);
    }
}
