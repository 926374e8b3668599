/*
 * Drives a Unity rigidbody soccer ball and predicts its motion for other code. MyUpdate is a
 * public method Unity does not call by itself. It copies the position into SoccerBallData's static
 * fields, sets ballRegion, rolls the mesh and removes drags * SoccerPitchData.updateTime of
 * horizontal speed per call. FixedUpdate adds a sideways curve force while useMa is on. Every
 * prediction method reuses that model: horizontal speed v falls linearly to zero at t = v / drags,
 * covering v*t - drags*t*t/2 and at most v*v/(2*drags), while height follows gravity with bounces
 * damped by ParamLoader.groundBounce.
 */
using UnityEngine;

public class SoccerBall:MonoBehaviour
{
    public SoccerBallData m_dSoccerBallData;
    protected float m_dBoundingRadius;
    /// <summary>
    /// Upper limit passed with the velocity to VectorCal.Truncate by both Kick overloads.
    /// </summary>
    private float m_dMaxSpeed = 100f;      

    /// <summary>
    /// Gtemp is the spin-independent factor 8/3*PI*p*r^3 computed in Start; G = Gtemp * |w| is the
    /// curve force magnitude set by AddVDirRotation and applied in FixedUpdate.
    /// </summary>
    float Gtemp;
    float G;
    public static float mDivk = 0;              //M/k
    /// <summary>
    /// The horizontal deceleration assumed by every prediction here; MyUpdate applies the same rate
    /// to the real ball, so predictions and motion agree when it runs once per updateTime.
    /// </summary>
    public static float drags = 4f;             //k
    float p = 1.293f;
    float r = 0.1f;		        //足球半径
    public static float testTime = 0;
    private Vector3 Fm = Vector3.zero;
    public static bool beginDebug = false;
    /// <summary>
    /// Set by AddVDirRotation; cleared by StopBall or when FixedUpdate finds the ball within 0.2 of
    /// a pitch edge.
    /// </summary>
    bool useMa = false;
    float curretSpeed;
    float addForce;
    Vector3 rotateVelocity = Vector3.zero;
    Vector3 ballPos = Vector3.zero;
    void Start()
    {
        m_dSoccerBallData = new SoccerBallData();
        SoccerBallData.m_vOldPos = transform.position;
        SoccerBallData.m_vPosition = SoccerBallData.m_vOldPos;
        m_dSoccerBallData.m_vVelocity = rigidbody.velocity;
        // Gtemp must exist before AddVDirRotation runs, since G is derived from it.
        Gtemp = 8 * GlobalDefine.PI * p * Mathf.Pow(r, 3) / 3;
    }
    public void MyUpdate()
    {
        // Rigidbody spin is cancelled every call; the visible spin comes from rotating the
        // transform further down.
        rigidbody.angularVelocity = Vector3.zero;
        SoccerBallData.m_vOldPos = SoccerBallData.m_vPosition;
        SoccerBallData.m_vPosition = transform.position;
        // A ball below ground is lifted to y = 0.1, the same floor that GetBallYPos clamps its
        // predictions to.
        if (SoccerBallData.m_vPosition.y < 0)
        {
            SoccerBallData.m_vPosition.y = 0.1f;
            transform.position = SoccerBallData.m_vPosition;
        }
        // z at or below region2Left gives region 1, at or below region3Left region 2, and anything
        // beyond that region 3.
        if (SoccerBallData.m_vPosition.z <= GameRegion.region2Left)
            SoccerBallData.ballRegion = 1;
        else if (SoccerBallData.m_vPosition.z <= GameRegion.region3Left)
            SoccerBallData.ballRegion = 2;
        else
            SoccerBallData.ballRegion = 3;

        // A nearly still ball more than 2 units up inside the playing area is treated as stuck: it
        // is moved down to 1.2 and given a small horizontal push.
        if (rigidbody.velocity.sqrMagnitude < 0.1f)
        {
            if (transform.position.y > 2 &&
                SoccerPitch.GetInstance().m_dSoccerPitchData.m_pPlayingArea.Inside(transform.position))
            {
                transform.position = new Vector3(transform.position.x, 1.2f, transform.position.z);
                rigidbody.velocity = new Vector3(1.5f, 0, 1.5f);
            }
        }
        m_dSoccerBallData.m_vVelocity = rigidbody.velocity;
        // Only horizontal velocity feeds the rolling spin and the ground drag; vertical motion is
        // left to the rigidbody.
        m_dSoccerBallData.m_vVelocity.y = 0;
        curretSpeed = m_dSoccerBallData.m_vVelocity.magnitude;
        //小球自身转动
        rotateVelocity.x = m_dSoccerBallData.m_vVelocity.z;
        // The axis (vz, 0, -vx) is horizontal and perpendicular to the motion, so the ball appears
        // to roll forward, turning faster as speed grows.
        rotateVelocity.z = -m_dSoccerBallData.m_vVelocity.x;
        transform.Rotate(SoccerPitchData.updateTime * rotateVelocity * 200, Space.World);
        //地面阻力
        if (curretSpeed > 0.01f)
        {
            // Constant deceleration: with speed 10, drags 4 and updateTime 0.02, speed drops by
            // 0.08 per call. The min() keeps a step from exceeding the current speed, so the ball
            // stops instead of reversing.
            addForce = MathCal.min(curretSpeed, drags * SoccerPitchData.updateTime);
            rigidbody.velocity -= m_dSoccerBallData.m_vVelocity * addForce / curretSpeed;
        }
        else
            rigidbody.velocity -= m_dSoccerBallData.m_vVelocity;
    }
    /// <summary>
    /// Indexed by horizontal speed truncated to an int, 0 to 34, and read only through
    /// GetHitBallYSpeed.
    /// </summary>
    static float[] Yspeeds = { 0,0,0,0,0,0,3,4,4,6,6,7,7,8,9,9,9,10,11,12,12,12,12,12,12,13,14,15,16,18,19,20,21,22,22};
    /// <summary>
    /// Ascending values indexed by integer horizontal speed; GetXZPassSpeedDependDistance
    /// interpolates backwards from a distance to a speed.
    /// </summary>
    public static float[] XZSpeedDis = { 0, 0, 0, 0, 0, 0, 3.03f, 4.47f, 5.31f, 8.08f, 9.32f, 11.7f, 13.14f, 15.96f, 19.03f, 20.87f, 22.72f, 26.43f, 30.39f, 34.59f, 37.04f, 39.5f, 41.95f, 44.41f, 46.86f, 52.32f, 58.02f, 63.96f, 70.15f, 79.57f, 86.27f, 93.22f, 100.41f, 107.85f, 112.336f };
    private void FixedUpdate()
    {
        if (useMa)
        {
            Fm = Vector3.zero;
            // The force is perpendicular to the horizontal direction of travel: for motion along
            // +x, MT_right gives Fm = (0, 0, G) and MT_left gives (0, 0, -G), and any other type
            // leaves Fm at zero. m_vVelocity is normalised in place here and is overwritten on the
            // next MyUpdate.
            switch (m_dSoccerBallData.currentMaType)
            {
                case MagenvlisiType.MT_right:
                    m_dSoccerBallData.m_vVelocity.y = 0;
                    m_dSoccerBallData.m_vVelocity = m_dSoccerBallData.m_vVelocity.normalized;
                    Fm.x = -G * m_dSoccerBallData.m_vVelocity.z;
                    Fm.z = G * m_dSoccerBallData.m_vVelocity.x;
                    break;
                case MagenvlisiType.MT_left:
                    m_dSoccerBallData.m_vVelocity.y = 0;
                    m_dSoccerBallData.m_vVelocity = m_dSoccerBallData.m_vVelocity.normalized;
                    Fm.x = G * m_dSoccerBallData.m_vVelocity.z;
                    Fm.z = -G * m_dSoccerBallData.m_vVelocity.x;
                    break;

            }
            rigidbody.AddForce(Fm);
            transform.RotateAround(Vector3.up, 20);
            // The curve force stops once the ball comes within 0.2 of any pitch boundary in x or
            // z.
            if (transform.position.x < GameRegion.pitchLeftBottom.x + 0.2f
                || transform.position.x > GameRegion.pitchRightTop.x - 0.2f
                || transform.position.z < GameRegion.pitchLeftBottom.z + 0.2f
                || transform.position.z > GameRegion.pitchRightTop.z - 0.2f)
                useMa = false;
        }
    }
    //--------------------------------------------------------------------------
    public static Vector3 Pos()
    {
        // SoccerBallData keeps the positions in static fields, so this static getter returns
        // whatever MyUpdate or SetPosition wrote last.
        return SoccerBallData.m_vPosition;
    }
    public Vector3 OldPos()
    {
        return SoccerBallData.m_vOldPos;
    }
    public void SetPosition(Vector3 NewPos)
    {
        // The current position moves into the old one first, so OldPos stays one step behind.
        SoccerBallData.m_vOldPos = SoccerBallData.m_vPosition;
        SoccerBallData.m_vPosition = NewPos;
        transform.position = SoccerBallData.m_vPosition;
    }
    public Vector3 GetPosition()
    {
        return transform.position;
    }
    public Vector3 GetPositionYzero()
    {
        ballPos = transform.position;
        ballPos.y = 0;
        return ballPos;
    }
    public Vector3 GetVelocity()
    {
        return rigidbody.velocity;
    }
    public void SetVelocity(Vector3 vel)
    {
        rigidbody.velocity = vel;
    }
    public void StopBall()
    {
        rigidbody.velocity = Vector3.zero;
        rigidbody.angularVelocity = Vector3.zero;
        // Also cancels any curve force that is still active.
        useMa = false;
    }
    public void SetGameObjectActivity(bool enable)
    {
        gameObject.active = enable;
    }
    public float BRadius()
    {
        return m_dBoundingRadius;
    }
    public void Kick(Vector3 direction, float speed)
    {
        Debug.Log("direction:" + direction);
        // A zero direction normalises to zero, which gives the ball zero velocity.
        m_dSoccerBallData.m_vVelocity = direction.normalized * speed;
        VectorCal.Truncate(ref m_dSoccerBallData.m_vVelocity, m_dMaxSpeed);
        rigidbody.velocity = m_dSoccerBallData.m_vVelocity;
    }

    public void Kick(Vector3 velocity)
    {
        m_dSoccerBallData.m_vVelocity = velocity;
        VectorCal.Truncate(ref m_dSoccerBallData.m_vVelocity, m_dMaxSpeed);
        rigidbody.velocity = m_dSoccerBallData.m_vVelocity;
    }
    /// <summary>
    /// 足球未来时间的XZ坐标
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public Vector3 GetBallFutureXZPosition(float time)
    {
        Vector3 bfp = Vector3.zero;
        Vector3 ballVel = rigidbody.velocity;
        Vector3 ballPos = transform.position;
        ballVel.y = 0;
        float curSpeed = ballVel.magnitude;
        float disTime = curSpeed / drags;

        float balldis = 0;
        if (disTime > time)
            balldis = curSpeed * time - drags * time * time / 2;
        else
            balldis = curSpeed * disTime - drags * disTime * disTime / 2;

        bfp = ballPos + ballVel.normalized * balldis;
        bfp.y = 0;   
        return bfp;
    }

    /// <summary>
    /// 足球未来时间的Y坐标（考虑碰撞的Y坐标）
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public Vector3 GetBallFuturePosition(float time)
    {
        Vector3 bfp = Vector3.zero;
        Vector3 ballVel = rigidbody.velocity;
        Vector3 ballPos = transform.position;
        ballVel.y = 0;
        float curSpeed = ballVel.magnitude;
        float disTime = curSpeed / drags;

        float balldis = 0;
        if (disTime > time)
            balldis = curSpeed * time - drags * time * time / 2;
        else
            balldis = curSpeed * disTime - drags * disTime * disTime / 2;

        bfp = ballPos + ballVel.normalized * balldis;
        bfp.y = GetBallYPos(time);   	
  

        return bfp;
    }
    public float GetBallYPos(float time)
    {
        float yspeed = 0;
        return GetBallYPos(time, ref yspeed);
    }
    public float GetBallYPos(float time, ref float Yspeed)
    {
        float g = GlobalDefine.g;
        float groundBounce = ParamLoader.groundBounce;

        Vector3 ballVel = rigidbody.velocity;
        Vector3 ballPos = transform.position;

        // First landing time, the positive root of y + vy*t - g*t*t/2 = 0. With g = 10, y = 5 and
        // vy = 0 it is sqrt(100)/10 = 1.
        float time_bounce = (ballVel.y + Mathf.Sqrt(Mathf.Pow(ballVel.y, 2) + 2 * g * ballPos.y)) / g;

        if (time < time_bounce)
        {

            Yspeed = ballVel.y - g * time;
            // Before the first landing, the ballistic height is never reported below 0.1.
            return Mathf.Clamp(ballPos.y + ballVel.y * time - g * time * time / 2,0.1f,float.PositiveInfinity);

        }
        else
        {

            float YdestrayMinSpeed = 0.1f;
            float curretResidue = time - time_bounce;
            // Impact speed times the bounce factor, pointing downward; bouceTime is the length of
            // the first hop, and each later hop is groundBounce times shorter.
            float curretResVel = groundBounce * (ballVel.y - g * time_bounce);
            float bouceTime = Mathf.Abs(2 * curretResVel / g);

            float curSpeedLimit = YdestrayMinSpeed / bouceTime * groundBounce;
            // The hops form a geometric series, so total bouncing time is bouceTime/(1 -
            // groundBounce) and needs groundBounce below 1. The threshold scales that total by (1
            // - curSpeedLimit), which is tied to the 0.1 minimum speed; after it the ball counts
            // as settled.
            float threshold = bouceTime * (1 - curSpeedLimit) / (1 - groundBounce);
            if (curretResidue < threshold)
            {
                // Removes whole hops to find the hop in progress and the time into it. With
                // bouceTime 1, groundBounce 0.5 and 1.2 past landing, one hop is removed, leaving
                // 0.2 into a 0.5 hop.
                while (curretResidue > bouceTime)
                {
                    curretResidue = curretResidue - bouceTime;
                    bouceTime = bouceTime * groundBounce;
                }
                // The current hop's launch speed follows from its length, so the height is a fresh
                // parabola from ground level, and Yspeed is its slope at that moment.
                curretResVel = g * bouceTime / 2;
                Yspeed = curretResVel - g * curretResidue;

                return Mathf.Clamp(curretResVel * curretResidue - 0.5f * g * curretResidue * curretResidue,0.1f,float.PositiveInfinity);

            }          
            else
            {              
                // A settled ball reports the floor height of 0.1 and no vertical speed.
                Yspeed = 0;
                return 0.1f;  
            }
        }
    }
    /// <summary>
    /// Finds when and where the ball is at height y; returns false and leaves position and time
    /// untouched if the peak is below y.
    /// </summary>
    public bool getBallFlyingPosition(float y, bool isUping, ref Vector3 position, ref float time)
    {
        Vector3 ballPos = transform.position;
        Vector3 ballVel = rigidbody.velocity;
        float g = GlobalDefine.g;
        //足球能达到的最大高度
        float YMax = ballPos.y;
        if (ballVel.y > 0)
            YMax += (ballVel.y * ballVel.y) / (2 * g);
        //不能到达此点
        if (YMax < y) return false;
        //求解：x(t) = V0t-0.5*at*t; intertime求得的结果是两个解，小的那个是上升过程
        float a = g / 2;
        float b = -ballVel.y;
        float c = y - ballPos.y;
        float sqrtValue = Mathf.Sqrt(b * b - 4 * a * c);

        //以及的到达z的时间
        float tmpTime = 0;
        // When rising, a ball already above y can only meet it on the way down, so the larger root
        // is used; otherwise the smaller root is the upward crossing. The falling case always
        // takes the larger root.
        if (isUping)
        {
            if (ballPos.y > y)
                tmpTime = (-b + sqrtValue) / (2 * a);
            else
                tmpTime = (-b - sqrtValue) / (2 * a);
        }
        else
            tmpTime = (-b + sqrtValue) / (2 * a);
        time = tmpTime;
        position.y = y;

        ballVel.y = 0; float curVel = ballVel.magnitude;
        float velTime = curVel / drags;
        Vector3 diff = Vector3.zero;
        // If horizontal rolling stops before that time, the offset is the full stop distance
        // v*v/(2*drags).
        if (velTime <= tmpTime)
            diff = ballVel.normalized * curVel * velTime / 2;
        else
            diff = ballVel.normalized * (curVel * tmpTime - drags * tmpTime * tmpTime / 2);
        position.x = ballPos.x + diff.x;
        position.z = ballPos.z + diff.z;
        return true;

    }
    /// <summary>
    /// 以<paramref name="XZspeed"/> 的速度平射出去将使足球落在 <paramref name="destination"/> 的话，应该传出(Vx,Vy,0)的速度
    /// </summary>
    /// <param name="ballPos"></param>
    /// <param name="destination"></param>
    /// <param name="XZspeed"></param>
    /// <returns></returns>
    public static Vector3 getBallFlyingToPositionSpeed(Vector3 ballPos, Vector3 destination, float XZspeed)
    {
        Vector3 diff = destination - ballPos;
        Vector3 result = Vector3.zero;
        diff.y = 0;
        float drag = drags;
        float dist = diff.magnitude;
        float maxX = XZspeed * XZspeed / (2 * drag);
        result = diff.normalized * XZspeed;
        // Beyond horizontal reach, the vertical component stays 0.
        if (dist > maxX)
            result.y = 0;
        else
        {
            float a = drag / 2;
            float b = -XZspeed;
            float c = dist;
            float sqrtV = Mathf.Sqrt(b * b - 4 * a * c);
            float t = 0;
            // The smaller root is the first time the decelerating ball covers dist. XZspeed 10,
            // drags 4 and dist 8 give t = (10 - 6)/4 = 1, so result.y = destination.y - ballPos.y
            // + g/2.
            t = (-b - sqrtV) / (2 * a);
            //相当于Y方向以XZspeed的速度发射，需要重力/时间的速度达到目的地
            result.y = (destination.y - ballPos.y + GlobalDefine.g * t * t / 2) / t;
        }
        return result;
    }
    /// <summary>
    ///  足球在地面阻力作用下停止的位置
    /// </summary>
    /// <returns></returns>
    public Vector3 GetBallStopPosition()
    {
        Vector3 ballPos = transform.position;
        Vector3 ballVel = rigidbody.velocity;
        ballVel.y = 0;
        float drag = drags;
        float tgtDisTime = ballVel.magnitude / drag;
        Vector3 middle = Vector3.zero;
        middle = ballPos;
        // Average speed v/2 over the stop time v/drags gives v*v/(2*drags), so speed 8 with drags
        // 4 stops 8 units ahead.
        middle += ballVel * tgtDisTime / 2;
        middle.y = 0;
        return middle;
    }
    /// <summary>
    /// 在时间<paramref name="time"/>之后未来位置
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public Vector3 FuturePosition(float time)
    {
        Vector3 diff = Vector3.zero;
        Vector3 ballPos = transform.position;
        ballPos.y = 0;
        Vector3 ballVel = rigidbody.velocity;
        ballVel.y = 0;
        float curSpeed = ballVel.magnitude;
        float drag = drags;
        float disTime = curSpeed / drag;

        float balldis = 0;
        if (disTime > time)
            balldis = curSpeed * time - drag * time * time / 2;
        else
            balldis = curSpeed * curSpeed / (2 * drag);
        diff = ballPos + ballVel.normalized * balldis;
        diff.y = GetBallYPos(time);
        return diff;
    }
    /// <summary>
    /// 足球Z坐标为ZPos时目的地和时间
    /// </summary>
    /// <param name="ZPos"></param>
    /// <param name="destination"></param>
    /// <param name="t"></param>
    /// <returns></returns>
    public bool GetPositionAppointZPos(float ZPos, ref Vector3 destination, ref float t)
    {
        Vector3 outVel = Vector3.zero;
        // Calls the full version and throws away the predicted velocity.
        return GetPositionAndVelocityAppointZPos(ZPos, ref destination, ref outVel, ref t);
    }
    /// <summary>
    ///  在的到达z点之后，是否能回到原本的Z坐标变成了返回值
    ///  新的计算方法：当A没有到达z点，而是先于z点停止时，改变odxz的计算方法
    /// </summary>
    /// <param name="ZPos"></param>
    /// <param name="predictPosition"></param>
    /// <param name="predictVelocity"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    public bool GetPositionAndVelocityAppointZPos(float ZPos, ref Vector3 predictPosition, ref Vector3 predictVelocity, ref float time)
    {
        Vector3 ballPos = transform.position;
        Vector3 ballVel = rigidbody.velocity;
        // A nearly still ball counts as reaching ZPos only if it is already within 0.1 of it; the
        // outputs are not written.
        if (ballVel.sqrMagnitude < 0.01f)
        {
            if (Mathf.Abs(ballPos.z - ZPos) < 0.1f)
                return true;
            else
                return false;
        }
        // A ball moving away from ZPos never reaches it.
        if ((ZPos - ballPos.z < 0 && ballVel.z > 0) || (ZPos - ballPos.z > 0 && ballVel.z < 0)) return false;
        predictPosition.z = ZPos;
        predictPosition.y = 0;

        if (Mathf.Abs(ballVel.z) <= float.Epsilon)  //足球Z轴没有速度，那么必须在其zpos上的，否则不可能达到
        {
            if (Mathf.Abs(ZPos - ballPos.z) > float.Epsilon)
            {
                return false;
            }
        }
        else
            predictPosition.x = ballPos.x + (ZPos - ballPos.z) * ballVel.x / ballVel.z;
        float drag = drags;
        Vector3 ballZeroYVelocity = ballVel;   //x,0,z
        ballZeroYVelocity.y = 0;
        float speed = ballZeroYVelocity.magnitude;
        //检查特殊情况，足球在drag作用下在z轴方向上的位置
        Vector3 tmp = predictPosition - ballPos;
        tmp.y = 0;
        float dis = speed * speed / (2 * drag);
        float cal = tmp.magnitude;
        // If the ball stops short, the outputs hold its stop point, zero velocity and stop time,
        // yet the method returns false.
        if (dis < cal)
        {
            predictPosition = ballPos + tmp.normalized * dis;
            predictPosition.y = 0;
            predictVelocity = Vector3.zero;
            time = speed / drag;
            return false;
        }
        else
        {
            float a = drag / 2;
            float b = -speed;
            float c = cal;
            float sqrer = Mathf.Sqrt(b * b - 4 * a * c);
            // The smaller root is the first time the rolled distance equals cal.
            time = (-b - sqrer) / (2 * a);
            float speedoutSide = 0;
            predictPosition.y = GetBallYPos(time, ref speedoutSide);
            // Horizontal velocity is reduced by drags*time along its own direction; the vertical
            // part comes from the bounce model.
            predictVelocity = ballZeroYVelocity - drag * time * ballZeroYVelocity.normalized;
            predictVelocity.y = speedoutSide;
            return true;
        }
    }
    /// <summary>
    /// 自由球，足球的速度和t时间点位置
    /// </summary>
    /// <param name="playerPos"></param>
    /// <param name="predictPosition"></param>
    /// <param name="predictVelocity"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    public bool GetPositionAndVelocityDecideBallPosVel(Vector3 playerPos, ref Vector3 predictPosition, ref Vector3 predictVelocity, ref float time)
    {
        Vector3 tmp = Vector3.zero;
        // A ball with no z speed is only considered when the player shares its z within 0.1, and
        // is then solved along x.
        if (Mathf.Abs(GetVelocity().z) <= float.Epsilon)  //没有在z轴上的速度
        {
            if (Mathf.Abs(playerPos.z - GetPosition().z) <= 0.1f)
            {
                float ballSpeedX = GetVelocity().x;
                float dis = playerPos.x - GetPosition().x;
                if ((ballSpeedX < 0 && dis > 0) || (ballSpeedX > 0 && dis < 0))
                    return false;
                float stopDistanceX = ballSpeedX * ballSpeedX / (2 * drags);
                if (Mathf.Abs(stopDistanceX) < Mathf.Abs(dis))    //drag不能使球停在该点
                {
                    return false;
                }
                // These are the roots of -drags/2 t^2 + |vx| t - |dis| = 0; with A negative, (-B +
                // srt)/(2A) is the earlier arrival. With vx 8, dis 6 and drags 4, srt = sqrt(64 -
                // 48) = 4 and time = 1.
                float A = -drags / 2;
                float B = Mathf.Abs(ballSpeedX);
                float C = -Mathf.Abs(dis);

                float srt = Mathf.Sqrt(B * B - 4 * A * C);
                time = (-B + srt) / (2 * A);
                float speedoutSide = 0;
                // Using the sign of vx makes the deceleration oppose travel in either direction;
                // predictVelocity.z is not written.
                predictPosition.x = GetPosition().x + ballSpeedX * time - drags * time * time * ballSpeedX / (2 * Mathf.Abs(ballSpeedX));
                predictPosition.y = GetBallYPos(time, ref speedoutSide);
                predictPosition.z = GetPosition().z;

                predictVelocity.x = ballSpeedX - drags * time * ballSpeedX / Mathf.Abs(ballSpeedX);
                predictVelocity.y = speedoutSide;
                return true;
            }
            else
                return false;
        }
        if (rigidbody.velocity.sqrMagnitude <= 0.01f)
        {
            // A nearly still ball simply takes the player's own z as its target.
            tmp = playerPos;
        }
        else
        {
            // The player's z is first kept 0.5 inside the pitch, then passed with the ball's line
            // of travel, from its position to ten seconds ahead at current velocity, to
            // MathCal.GetPointAndLineIntersection.
            playerPos.z = Mathf.Clamp(playerPos.z, GameRegion.pitchLeftBottom.z + 0.5f, GameRegion.pitchRightTop.z - 0.5f);
            tmp = MathCal.GetPointAndLineIntersection(transform.position, transform.position + rigidbody.velocity * 10, playerPos);
        }
        return GetPositionAndVelocityAppointZPos(tmp.z, ref predictPosition, ref predictVelocity, ref time);
    }
    public void AddVDirRotation(float w, MagenvlisiType mType)
    {
        m_dSoccerBallData.currentMaType = mType;
        // Only the magnitude of w matters; mType alone picks the side the force pushes toward.
        if (w < 0)
            w = -w;
        G = Gtemp * w;
        useMa = true;
    }
    public static void GetLandPositionWithoutRotation(ref Vector3 landPosition, Vector3 currentPos, Vector3 currentVel)
    {
        // A ball under 0.2 high with little vertical speed lands where it is, keeping its current
        // height.
        if (Mathf.Abs(currentVel.y) < 0.1f && Mathf.Abs(currentPos.y) < 0.2f)
        {
            landPosition = currentPos;
            return;
        }
        float g = GlobalDefine.g;

        float a = g / 2;
        float b = -currentVel.y;
        float c = -currentPos.y;
        float tmpSqrt = Mathf.Sqrt(b * b - 4 * a * c);
        // Larger root is the landing time after any climb. Horizontal travel uses the drag formula
        // capped at the stop time.
        float jumpTime = (-b + tmpSqrt) / (2 * a);
        currentVel.y = 0;
        float maxDis = currentVel.magnitude;
        jumpTime = Mathf.Min(jumpTime, maxDis / drags);
        landPosition = currentPos + currentVel.normalized * (maxDis * jumpTime - drags * jumpTime * jumpTime / 2);


        landPosition.y = 0;
    }
    /// <summary>
    /// 根据现在的速度位置求出落点
    /// </summary>
    /// <returns></returns>
    public Vector3 GetLandPositionWithoutRotation()
    {
        Vector3 ballPos = transform.position;
        Vector3 ballVel = rigidbody.velocity;
        Vector3 landPosition = Vector3.zero;
        GetLandPositionWithoutRotation(ref landPosition,ballPos,ballVel);
        return landPosition;
    }
    
    /// <summary>
    /// 计算球从当前速度弹到很小所用的时间，提供给守门员判断零界点
    /// </summary>
    /// <returns></returns>
    public float GetNotBounceTime(Vector3 ballPos,Vector3 ballVel)
    {
        float YdestrayMinSpeed = 0.01f;
        float g = GlobalDefine.g;
        float groundBounce = ParamLoader.groundBounce;
        float time_bounce = (ballVel.y + Mathf.Sqrt(Mathf.Pow(ballVel.y, 2) + 2 * g * ballPos.y)) / g;   //这是第一次弹起时间

        float curretResVel = groundBounce * (ballVel.y - g * time_bounce);//竖直方向上的弹起速度
        float bouceTime = Mathf.Abs(2 * curretResVel / g);

        float curSpeedLimit = YdestrayMinSpeed / bouceTime * groundBounce;
        float threshold = bouceTime * (1 - curSpeedLimit) / (1 - groundBounce);

      
        return threshold+time_bounce;
    }
    public static float GetHitBallYSpeed(float XZSpeed)
    {
        // Speed 12.7 reads Yspeeds[12] = 7; 35 and above returns 22, and negative speeds return 0.
        if (XZSpeed < 0) return 0;
        if (XZSpeed >= 35) return 22;
        return Yspeeds[(int)XZSpeed];
    }
    public static float GetHitBallYSpeed(Vector3 XZSpeed)
    {
        XZSpeed.y = 0;
        return GetHitBallYSpeed(XZSpeed.magnitude);
    }
  
    public static float GetXZPassSpeedDependDistance(float dist)
    {
        // dist 10 stops the scan at i = 11 and returns 10 + (10 - 9.32)/(11.7 - 9.32), about
        // 10.29. Distances at or past the last entry return 34.
        if (dist <= 0) return 0;
        if (dist >= XZSpeedDis[34]) return 34;
        int i = 1;
        while (i < 34 && dist >= XZSpeedDis[i])
            i++;
        return i - 1 + (dist - XZSpeedDis[i - 1]) / (XZSpeedDis[i] - XZSpeedDis[i - 1]);
    }
   
    public static float GetXZMaxShootSpeed()
    {
        return 34;
    }
   
    public static float GetXZShootSpeed(Vector3 from, Vector3 to)
    {
        // Under 10 units the speed is 20, over 40 it is 30, and in between it grows linearly, so
        // dist 25 gives 25.
        float orignSpeed = 20f;
        float extriSpeed = 30f;
        from.y = 0;
        to.y = 0;
        float dist = (from - to).magnitude;
        if (dist < 10) return orignSpeed;
        if (dist > 40) return extriSpeed;
        return orignSpeed + (extriSpeed - orignSpeed) * (dist - 10) / 30;
    }
   
    public static float GetYShootSpeed( float XZspeed , Vector3 from , Vector3 to )
    {
        // The cap comes from the speed table, and every result stays within [0, cap].
        float tgtMaxSpeed = GetHitBallYSpeed(XZspeed);     //足球所能达到的最大Y速度
        float GoalYspeed = 0;
        Vector3 tmp = to - from;
        tmp.y = 0;
        float dist = tmp.magnitude;
        float time = XZspeed / drags;
        float stopDistance = XZspeed * time / 2;
        // Stop distance v*v/(2*drags); if it is no more than dist, the cap is returned. Otherwise
        // the flight time to dist sets the speed needed to be at to.y at that moment.
        if (stopDistance <= dist)   //说明发射出去，足球的X方向上的速度足以让其到达目的地
        {
            return tgtMaxSpeed;
        }
        else   //不然需要求出速度
        {
            float a = drags / 2;
            float b = -XZspeed;
            float c = dist;
            float sqrer = Mathf.Sqrt(b * b - 4 * a * c);
            time = (-b - sqrer) / (2 * a);

            GoalYspeed = (to.y - from.y + GlobalDefine.g * time * time / 2) / time;
            GoalYspeed = Mathf.Clamp(GoalYspeed, 0, tgtMaxSpeed);
            return GoalYspeed;
        }
    }
    /// <summary>
    /// 以不大于最大XZSpeed以上的速度反射出去，足球，是目的地，天气时间极限
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <param name="XZspeed"></param>
    /// <returns></returns>
    public  static Vector3 GetMaxSpeedShootVelocity(Vector3 from, Vector3 to, float XZspeed)
    {     
        // A target below the start is lifted just above it, so the computed vertical speed stays
        // positive.
        if (to.y < from.y ) 
            to.y = from.y + 0.001f;
        float tgtMaxSpeed = GetYShootSpeed(XZspeed,from,to);
        Vector3 result = Vector3.zero;
        Vector3 tmp = to - from;
        tmp.y = 0;
        float dist = tmp.magnitude;
        float drag = drags;
        
        // t holds the stop distance v*v/(2*drags), not a time.
        float t = XZspeed * XZspeed / (2 * drag);//说明发射出去，足球的X方向上的速度足以让其到达目的地
        result = tmp.normalized * XZspeed;
        if (t < dist)
        {
            result.y = tgtMaxSpeed;
            return result;
        }
        else   //不然需要求出速度
        {
            float a = drag / 2;
            float b = -XZspeed;
            float c = dist;
            float sqrer = Mathf.Sqrt(b * b - 4 * a * c);
            float time = (-b - sqrer) / (2 * a);

            float g = GlobalDefine.g;
            float GoalYspeed = (g * time * time / 2 + (to.y - from.y)) / time;
            // The vertical part never exceeds what GetYShootSpeed returned.
            if (GoalYspeed > tgtMaxSpeed)
                result.y = tgtMaxSpeed;
            else
                result.y = GoalYspeed;
            return result;
        }
    }
}
