using UnityEngine;

/// <summary>
/// Geometry on the pitch plane (x, z): signed angles, rotation of offsets, the corners of a
/// player's body rectangle and segment-circle contact.
/// </summary>
public class VectorCal
{
    /// <summary>
    /// The angle in degrees from one vector to another on the pitch plane, -180..180: positive
    /// when "to" lies clockwise from "from" seen from above (from +z towards +x).
    /// </summary>
    public static float GetAngleBetweenVec3(Vector3 from, Vector3 to)
    {
        from.y = 0f;
        to.y = 0f;
        float angle = Vector3.Angle(from, to);
        return from.z * to.x - from.x * to.z < 0f ? -angle : angle;
    }

    /// <summary>
    /// The angle in degrees from one screen vector to another, -180..180: positive when "to" lies
    /// clockwise from "from", as GlobalDefine measures finger angles (0 up, 90 right).
    /// </summary>
    public static float GetTheAngleWithVector2Negative(Vector2 from, Vector2 to)
    {
        float angle = Mathf.Atan2(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y) * Mathf.Rad2Deg;
        return -angle;
    }

    /// <summary>Rotates a vector by angle degrees about an axis: 1 is x, 2 is y (the pitch's up), 3 is z.</summary>
    public static Vector3 TurnVec3WithAngle(Vector3 vec, float angle, int axis)
    {
        Vector3 axisVector = axis == 1 ? new Vector3(1f, 0f, 0f) : (axis == 2 ? Vector3.up : new Vector3(0f, 0f, 1f));
        return Quaternion.AngleAxis(angle, axisVector) * vec;
    }

    /// <summary>Shortens a vector to at most max, keeping its direction.</summary>
    public static void Truncate(ref Vector3 vec, float max)
    {
        if (vec.sqrMagnitude > max * max)
            vec = vec.normalized * max;
    }

    /// <summary>
    /// The corners of a rectangle centred on a point and turned to a heading: width along the
    /// heading, height across it. Top is the front, left is the left of the heading.
    /// </summary>
    public static void GetRectangleVertex(Vector3 center, Vector3 heading, float width, float height,
        ref Vector3 topleft, ref Vector3 topright, ref Vector3 bottomright, ref Vector3 bottomleft)
    {
        heading.y = 0f;
        Vector3 front = heading.normalized * (width * 0.5f);
        Vector3 right = new Vector3(heading.z, 0f, -heading.x).normalized * (height * 0.5f);
        topleft = center + front - right;
        topright = center + front + right;
        bottomright = center - front + right;
        bottomleft = center - front - right;
    }

    /// <summary>True when the segment from a to b comes within the circle (its radius squared given) on the pitch plane.</summary>
    public static bool LineInterCircle(Vector3 a, Vector3 b, Vector3 center, float radiusSqr)
    {
        Vector3 ab = new Vector3(b.x - a.x, 0f, b.z - a.z);
        Vector3 ac = new Vector3(center.x - a.x, 0f, center.z - a.z);
        float lengthSqr = ab.sqrMagnitude;
        float t = lengthSqr > 0f ? Mathf.Clamp01(Vector3.Dot(ac, ab) / lengthSqr) : 0f;
        return (ac - ab * t).sqrMagnitude <= radiusSqr;
    }
}
