using UnityEngine;

/// <summary>
/// A goal mouth on a goal line: its two posts (bottom of one, top of the other) and the direction
/// it faces, into the pitch.
/// </summary>
public class Goal
{
    public Vector3 m_vLeftBottomPost;
    public Vector3 m_vRightTopPost;
    public Vector3 m_vCenter;
    public Vector3 m_vFacing;

    public Goal(Vector3 leftBottomPost, Vector3 rightTopPost, Vector3 facing)
    {
        m_vLeftBottomPost = leftBottomPost;
        m_vRightTopPost = rightTopPost;
        m_vFacing = facing;
        // The centre is on the goal line, on the ground, halfway between the posts.
        m_vCenter = new Vector3((leftBottomPost.x + rightTopPost.x) / 2, 0, (leftBottomPost.z + rightTopPost.z) / 2);
    }

    public Vector3 Center()
    {
        return m_vCenter;
    }

    public Vector3 Facing()
    {
        return m_vFacing;
    }

    public Vector3 LeftPost()
    {
        return m_vLeftBottomPost;
    }

    /// <summary>True when the ball has crossed the goal line between the posts and under the bar.</summary>
    public bool Scored(Vector3 ballPos)
    {
        bool behindLine = m_vFacing.z > 0 ? ballPos.z < m_vCenter.z : ballPos.z > m_vCenter.z;
        return behindLine && ballPos.x > m_vLeftBottomPost.x && ballPos.x < m_vRightTopPost.x && ballPos.y < m_vRightTopPost.y;
    }
}
