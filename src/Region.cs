using UnityEngine;

/// <summary>
/// A rectangle on the pitch, from its left-bottom to its right-top corner on x and z.
/// </summary>
public class Region
{
    public Vector3 m_dLeftBottom;
    public Vector3 m_dRightTop;

    public Region(Vector3 leftBottom, Vector3 rightTop)
    {
        m_dLeftBottom = leftBottom;
        m_dRightTop = rightTop;
    }

    public bool Inside(Vector3 position)
    {
        return position.x >= m_dLeftBottom.x && position.x <= m_dRightTop.x
            && position.z >= m_dLeftBottom.z && position.z <= m_dRightTop.z;
    }

    /// <summary>The length along z, from goal line to goal line for the pitch.</summary>
    public float Length()
    {
        return m_dRightTop.z - m_dLeftBottom.z;
    }
}
