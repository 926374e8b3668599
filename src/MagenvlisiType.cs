using UnityEngine;
using LitJson;



/// <summary>
/// 是否要开启磁场转身
/// </summary>
public enum MagenvlisiType
{
    /// <summary>
    /// MT_null is last, at 2, so an unset value asks for a left turn.
    /// </summary>
    MT_left,//开启左旋
    MT_right,//开启右旋
    MT_null,//不用开启
}
