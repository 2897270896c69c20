/*
 * In the editor, draws wire spheres of radius 0.5 marking helper1 in green and helper2 in red.
 */
using UnityEngine;
public class ShowGizmosSpheres : MonoBehaviour {

    public Transform helper1;
    public Transform helper2;
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(helper1.position, 0.5f);

        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(helper2.position, 0.5f);

    }

}
