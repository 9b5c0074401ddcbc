/*
 * On a left click, raycasts from the main camera through the pointer, moves this object to the hit
 * surface and passes its transform to an optional receiver.
 */
using ControlFreak2;

namespace UnityStandardAssets.SceneUtils {
#pragma warning disable 618, 649
    using UnityEngine;

    public class PlaceTargetWithMouse : MonoBehaviour {
        public GameObject setTargetOn;
        public float surfaceOffset = 1.5f;

        // Update is called once per frame
        void Update() {
            if (!CF2Input.GetMouseButtonDown(0)) {
                return;
            }
            var ray = Camera.main.ScreenPointToRay(CF2Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit)) {
                // Pushed out along the surface normal, so the object sits surfaceOffset units off
                // the surface it hit.
                transform.position = hit.point + hit.normal*surfaceOffset;
                if (setTargetOn != null) {
                    setTargetOn.SendMessage("SetTarget", transform);
                }
            }
        }
    }
}
