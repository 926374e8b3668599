/*
 * Plain data holders with no logic: one each for the ball, the main camera, a player, and a set of
 * input and random-number positions, all stored as public fields.
 */
using UnityEngine;

public class GameObjectSoccerInfo
{
    public bool isActive;
    public Vector3 position;
    public Vector3 velocity;
    /// <summary>
    /// The constructor copies the three values in; Vector3 is a struct, so later changes to the
    /// caller's vectors do not reach this object.
    /// </summary>
    public GameObjectSoccerInfo(bool _isActive, Vector3 _position, Vector3 _velocity)
    {
        this.isActive = _isActive;
        this.position = _position;
        this.velocity = _velocity;
    }
}

public class GameObjectMainCameraInfo
{
    public Vector3 position;
    public Quaternion rotation;
    public float filedOfView;//视野范围
}

public class GameObjectPlayerInfo
{
    public bool isActive;
    public bool isBallActive;
    public Vector3 position;
    public Quaternion rotation;
    public string animationName;
    public animation_type aniType;
    public float animationTime;
    /// <summary>
    /// A second animation type and time are kept beside the main pair, so a player snapshot can
    /// record two animations at once.
    /// </summary>
    public animation_type MixAniType;
    public float MixAniTime;
    public PlayerData playerData;
    public MyPlayerBaseData myPlayerBaseData;
    public MyPlayerBase player;
}

public class InputAndRandomInfo
{
    public int RandomIntIndex;
    public int RandomFloatIndex;
    public int InputCurrentIndex;
    public int BoolDataRelativeToBodyIndex;//布尔类型

    public int Vec3DataRelativeToBodyIndex;

}
