/*
 * In the editor, draws two wire boxes sized by platform's local scale: green at helper1's position
 * and red at helper2's.
 */
using UnityEngine;
public class ShowGizmosCubes : MonoBehaviour {

    public Transform helper1;
    public Transform helper2;
    public Transform platform;
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireCube(helper1.position, platform.localScale);

        Gizmos.color = Color.red;
        Gizmos.DrawWireCube(helper2.position, platform.localScale);

    }

}
