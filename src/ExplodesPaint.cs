using UnityEngine;

/// <summary>
/// Leaves a splatter where a paint shot hits something. Paint calls Splat before it destroys the
/// shot.
/// </summary>
public class ExplodesPaint : MonoBehaviour
{
    [SerializeField]
    private GameObject splatterPrefab;

    public void Splat(Collision col)
    {
        // The splatter is a copy of the prefab at the point where the collision touched.
        Instantiate(splatterPrefab, col.GetContact(0).point, Quaternion.identity);
    }
}
