using UnityEngine;

namespace Drarario
{
    public class PosTransform
    {
        public static Vector3 GetCenterPos(RectTransform tr)
        {
            Vector3[] corners = new Vector3[4];
            tr.GetWorldCorners(corners);
            // World corners 1 (top-left) and 3 (bottom-right) are diagonal, so their midpoint is
            // the rect centre.
            return new Vector3
            {
                x = (corners[1].x + corners[3].x) / 2,
                y = (corners[1].y + corners[3].y) / 2,
                z = corners[1].z
            };
        }
        public PosTransform() { }
    }
}
