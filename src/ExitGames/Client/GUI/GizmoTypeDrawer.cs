/*
 * Draws a Unity gizmo of the chosen shape at a point in the given colour. Size is the full edge
 * length for cubes and is halved for the sphere radius, so size 2 gives a 2×2×2 cube or a sphere
 * of radius 1.
 */
#region using directives

using UnityEngine;

#endregion

namespace ExitGames.Client.GUI {
    #region Nested type: GizmoTypeDrawer

    public class GizmoTypeDrawer {
        public static void Draw(Vector3 center, GizmoType type, Color color, float size) {
            Gizmos.color = color;
            switch (type) {
                case GizmoType.Cube:
                    Gizmos.DrawCube(center, Vector3.one * size);
                    break;
                case GizmoType.Sphere:
                    Gizmos.DrawSphere(center, size * 0.5f);
                    break;
                case GizmoType.WireCube:
                    Gizmos.DrawWireCube(center, Vector3.one * size);
                    break;
                case GizmoType.WireSphere:
                    Gizmos.DrawWireSphere(center, size * 0.5f);
                    break;
            }
        }
    }

    #endregion
}
