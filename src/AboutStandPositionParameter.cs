/*
 * Groups the values used to place one player: the m_PlayerFourPosition and m_StandLeftRight
 * values, source and current Z line indices with base X positions, a run offset and destination,
 * and two stand indices.
 */
using UnityEngine;


public struct AboutStandPositionParameter
{
    public PlayerFourPosition m_PlayerFourPosition;
    public StandLeftOrRight m_StandLeftRight;

    // parameter compute form
    public int zSrcLineIndex;
    public float xSrcBaseStandPos;
    public float xBaseStandPos;
    public int ZLineIndex;

    public Vector3 runOffset;
    public Vector3 runDestination;

    //由于攻防转换带来的站位战术的站位下标
    public int standIndex;
    public int cornerStandIndex;


    /// <summary>
    /// Copies every field one by one, so the result matches plain assignment of this struct.
    /// </summary>
    public AboutStandPositionParameter(AboutStandPositionParameter copy)
    {
        m_PlayerFourPosition = copy.m_PlayerFourPosition;
        m_StandLeftRight = copy.m_StandLeftRight;
        zSrcLineIndex = copy.zSrcLineIndex;
        xSrcBaseStandPos = copy.xSrcBaseStandPos;
        xBaseStandPos = copy.xBaseStandPos;
        ZLineIndex = copy.ZLineIndex;
        runOffset = copy.runOffset;
        runDestination = copy.runDestination;
        standIndex = copy.standIndex;
        cornerStandIndex = copy.cornerStandIndex;
    }

}
