/*
 * Holds fixed layout data for a football pitch in Unity world units. It covers the field bounds,
 * penalty areas, goals, set-piece ball and player spots, referee starts, formation tuning numbers
 * and two grids of support spots. x runs across the pitch and z runs along it, with the left goal
 * at negative z and the right goal at positive z. The class has no methods. Everything is a public
 * static field that is not readonly, so a write to a field or an array element changes it for
 * every later reader. Derived fields are computed once, in declaration order, when the type is
 * first initialised.
 */
using UnityEngine;

/* 
@log    : 游戏场景划分
*/
public class GameRegion
{
    //球场
    public static Vector3 pitchLeftBottom = new Vector3(-34.06583f, 0.0f, -52.55745f);
    /// <summary>
    /// pitchRightTop is pitchLeftBottom negated, so the pitch is centred on the origin: 68.13166
    /// wide in x and 105.1149 long in z. Static initialisers run top to bottom. The area and goal
    /// fields below that read pitchRightTop.z or pitchLeftBottom.z must stay below these two; if
    /// they were moved above, they would read a zero vector and put those edges at z = 0.
    /// </summary>
    public static Vector3 pitchRightTop = new Vector3(34.06583f, 0.0f, 52.55745f);
    //场地球出界
    public static float ballOutXDis = 0.170f;

    public static float ballOutZDis = 0.110f;

    public static float goalZposDis = 2.75f;
    //禁区1
    public static Vector3 rightBigExclusionAreaLeftBottom = new Vector3(-20.1f, 0.0f, 35.97899f);
    /// <summary>
    /// The right big area is 40.2 wide (x from -20.1 to 20.1) and reaches 52.55745 - 35.97899 =
    /// 16.57846 in from the goal line. Its far z is copied from pitchRightTop once at type
    /// initialisation, so reassigning pitchRightTop later does not move this edge.
    /// </summary>
    public static Vector3 rightBigExclusionAreaRightTop = new Vector3(20.1f, 0.0f, pitchRightTop.z);

    /// <summary>
    /// The small area is 18.2 wide (x from -9.1 to 9.1) and 52.55745 - 47.03016 = 5.52729 deep, so
    /// it lies wholly inside the big area above it.
    /// </summary>
    public static Vector3 rightSmallExclusionAreaLeftBottom = new Vector3(-9.1f, 0.0f, 47.03016f);
    public static Vector3 rightSmallExclusionAreaRightTop = new Vector3(9.1f, 0.0f, pitchRightTop.z);
    //禁区2
    public static Vector3 leftBigExclusionAreaLeftBottom = new Vector3(-20.1f, 0.0f, pitchLeftBottom.z);
    /// <summary>
    /// The left big area is the right one with z negated, running from -52.55745 to -35.97899. In
    /// every LeftBottom/RightTop pair in this class, LeftBottom holds the smaller x and z and
    /// RightTop the larger, so a containment check compares each axis between the two corners.
    /// </summary>
    public static Vector3 leftBigExclusionAreaRightTop = new Vector3(20.1f, 0.0f, -35.97899f);

    /// <summary>
    /// Left small area, the right small area mirrored in z: z from -52.55745 to -47.03016, x from
    /// -9.1 to 9.1.
    /// </summary>
    public static Vector3 leftSmallExclusionAreaLeftBottom = new Vector3(-9.1f, 0.0f, pitchLeftBottom.z);
    public static Vector3 leftSmallExclusionAreaRightTop = new Vector3(9.1f, 0.0f, -47.03016f);



    //门将替补待机点
    //门将    leftGoalKeeper
    public static Vector3 leftGoalKeeperPos = new Vector3(0.00f, 0.00f, -51.70f);
    //球门
    public static float goalXEdge = 3.68694f;
    /// <summary>
    /// The goal is 2 × 3.68694 = 7.37388 wide and 2.440747 high; the right goal's corners below are
    /// built from these two.
    /// </summary>
    public static float goalYEdge = 2.440747f;

    /// <summary>
    /// This is a unit vector along +z, pointing from the left goal toward the centre;
    /// rightGoalFacing is its negation.
    /// </summary>
    public static Vector3 leftGoalFacing = new Vector3(0, 0, 1);
    /// <summary>
    /// The point sits on x = 0, 53.88928 - 52.55745 = 1.33183 behind the left goal line;
    /// rightGoalDefendRef is its z mirror.
    /// </summary>
    public static Vector3 leftGoalDefendRef = new Vector3(0.00f, 0.00f, -53.88928f);
    //门将
    public static Vector3 rightGoalKeeperPos = new Vector3(2.075139f, 0.00f, 51.70f);
    //球门
    public static Vector3 rightGoalLeftBottom = new Vector3(-goalXEdge, 0.0f, pitchRightTop.z);
    /// <summary>
    /// The right goal box spans x from -3.68694 to 3.68694 and y from 0 to 2.440747. Both corners
    /// take z from the goal line, so the box has no depth in z. The class holds no matching corner
    /// pair for the left goal.
    /// </summary>
    public static Vector3 rightGoalRightTop = new Vector3(goalXEdge, goalYEdge, pitchRightTop.z);
    /// <summary>
    /// Opposite of leftGoalFacing: a unit vector along -z, pointing from the right goal back toward
    /// the centre.
    /// </summary>
    public static Vector3 rightGoalFacing = new Vector3(0, 0, -1);
    /// <summary>
    /// Mirror of leftGoalDefendRef: on x = 0, 1.33183 beyond the right goal line.
    /// </summary>
    public static Vector3 rightGoalDefendRef = new Vector3(0.00f, 0.00f, 53.88928f);

    //开球
    public static Vector3 kickOffPos = new Vector3(1.894426f, 0.0f,0.0f);
    /// <summary>
    /// All three kick-off points lie on z = 0, halfway between the two goal lines. The kicker at x
    /// 1.894426 stands 0.2 beyond the ball at 1.694426. The receiver is on the other side of the
    /// centre at -1.454343, which puts it 3.148769 from the ball.
    /// </summary>
    public static Vector3 kickOffReceivePos = new Vector3(-1.454343f, 0.0f, 0.0f);
    /// <summary>
    /// This ball spot has y 0, while every set-piece ball spot below has y 0.1.
    /// </summary>
    public static Vector3 kickOffBallPos = new Vector3(1.694426f, 0.0f, 0.0f);
    //发球
    //其他球员
    public static Vector3 goalServeBallPosLeftTop = new Vector3(-8.133717f, 0.1f, -47.38398f);
    /// <summary>
    /// Each goal-serve ball and player pair shares x and differs in z by 50.79773 - 47.38398 =
    /// 3.41375, with the player nearer the goal line. The ball's |z| of 47.38398 is past the
    /// small-area line at 47.03016 and its |x| of 8.133717 is under 9.1, so every ball spot lies
    /// inside a small area.
    /// </summary>
    public static Vector3 goalServePlayerLeftTop_StartPos = new Vector3(-8.133717f, 0, -50.79773f);
    /// <summary>
    /// Naming rule for the goal-serve, keeper-serve and corner fields: Left/Right picks the sign of
    /// z (Left is negative) and Top/Down picks the sign of x (Top is negative).
    /// </summary>
    public static Vector3 goalServeBallPosLeftDown = new Vector3(8.133717f, 0.1f, -47.38398f);
    /// <summary>
    /// Same spot as goalServePlayerLeftTop_StartPos with x negated.
    /// </summary>
    public static Vector3 goalServePlayerLeftDown_StartPos = new Vector3(8.133717f, 0, -50.79773f);
    /// <summary>
    /// The Right goal-serve spots repeat the Left ones with z negated, keeping the Top/Down x sign.
    /// </summary>
    public static Vector3 goalServeBallPosRightTop = new Vector3(-8.133717f, 0.1f, 47.38398f);
    public static Vector3 goalServePlayerRightTop_StartPos = new Vector3(-8.133717f, 0, 50.79773f);
    public static Vector3 goalServeBallPosRightDown = new Vector3(8.133717f, 0.1f, 47.38398f);
    public static Vector3 goalServePlayerRightDown_StartPos = new Vector3(8.133717f, 0, 50.79773f);

    //任意球就用犯规位置
    //门将
    public static Vector3 goalkeeperServeLeftTopPos = new Vector3(-9.755237f, 0.0f, -51.0f);
    /// <summary>
    /// The keeper-serve spots sit at |z| 51.0 but are not mirrored in x. LeftTop is -9.755237 while
    /// LeftDown is 6.47. Instead, RightDown is LeftTop with both x and z negated, and RightTop is
    /// LeftDown negated in the same way, so the four spots are point-symmetric about the origin.
    /// </summary>
    public static Vector3 goalkeeperServeLeftDownPos = new Vector3(6.47f, 0.0f, -51.0f);
    /// <summary>
    /// RightTop is LeftDown negated in both x and z.
    /// </summary>
    public static Vector3 goalkeeperServeRightTopPos = new Vector3(-6.47f, 0.0f, 51.0f);
    /// <summary>
    /// RightDown is LeftTop negated in both x and z.
    /// </summary>
    public static Vector3 goalkeeperServeRightDownPos = new Vector3(9.755237f, 0.0f, 51.0f);
    //角球
    //球
    public static Vector3 cornerServeBallPosLeftTop = new Vector3(-33.65798f, 0.1f, -51.88988f);
    /// <summary>
    /// The corner ball sits 34.06583 - 33.65798 = 0.40785 inside the touchline and 52.55745 -
    /// 51.88988 = 0.66757 inside the goal line. Both player starts for a corner have |x| above
    /// 34.06583, so they lie beyond the touchline, outside the pitch bounds.
    /// </summary>
    public static Vector3 cornerServeLPlayerLeftTop_StartPos = new Vector3(-35.67019f,0,-52.04313f);
    /// <summary>
    /// Each corner keeps two player starts, L and R. Their x and z differ slightly, and neither
    /// shares the ball's coordinates.
    /// </summary>
    public static Vector3 cornerServeRPlayerLeftTop_StartPos = new Vector3(-35.11165f, 0, -52.18811f);

    /// <summary>
    /// The LeftDown corner ball is the LeftTop ball with x negated.
    /// </summary>
    public static Vector3 cornerServeBallPosLeftDown = new Vector3(33.65798f, 0.1f, -51.88988f);
    public static Vector3 cornerServeLPlayerLeftDown_StartPos = new Vector3(35.67019f,0, - 52.04313f);
    /// <summary>
    /// The R start here differs in z from LeftTop's R (-52.23593 against -52.18811), so the two
    /// Left corners are not exact x mirrors.
    /// </summary>
    public static Vector3 cornerServeRPlayerLeftDown_StartPos = new Vector3(35.11165f, 0, -52.23593f);

    /// <summary>
    /// The Right corner balls are the Left ones with z negated.
    /// </summary>
    public static Vector3 cornerServeBallPosRightTop = new Vector3(-33.65798f, 0.1f, 51.88988f);
    /// <summary>
    /// This L start's z of 52.70814 is past the goal line at 52.55745. The other corner player
    /// starts keep |z| within the pitch.
    /// </summary>
    public static Vector3 cornerServeLPlayerRightTop_StartPos = new Vector3(-35.51007f, 0, 52.70814f);
    public static Vector3 cornerServeRPlayerRightTop_StartPos = new Vector3(-35.08198f, 0, 52.27247f);

    /// <summary>
    /// RightDown ball is RightTop ball with x negated.
    /// </summary>
    public static Vector3 cornerServeBallPosRightDown = new Vector3(33.65798f, 0.1f, 51.88988f);
    public static Vector3 cornerServeLPlayerRightDown_StartPos = new Vector3(35.67469f, 0, 52.11006f);
    /// <summary>
    /// This R start is RightTop's R start with only x negated.
    /// </summary>
    public static Vector3 cornerServeRPlayerRightDown_StartPos = new Vector3(35.08198f, 0, 52.27247f);
    //点球
    public static Vector3 penaltiesBallLeftPitchPostion = new Vector3(0,0.1f,-41.5f);
    /// <summary>
    /// The penalty ball sits on x = 0, 52.55745 - 41.5 = 11.05745 in from the left goal line, at y
    /// 0.1. The taker starts 1.5 further toward the centre.
    /// </summary>
    public static Vector3 penaltiesPlayerLeftPitchPostion = new Vector3(0,0,-40f);

    /// <summary>
    /// Right-end penalty spots: the left ones with z negated.
    /// </summary>
    public static Vector3 penaltiesBallRightPitchPostion = new Vector3(0, 0.1f, 41.5f);
    /// <summary>
    /// As on the left, the taker stands 1.5 from the ball toward the centre, at z 40.
    /// </summary>
    public static Vector3 penaltiesPlayerRightPitchPostion = new Vector3(0, 0, 40f);
   

    //左上角裁判员初始位置
    public static Vector3 LeftTopRefereeStartPos = new Vector3(-35f, 0f, -31f);
    /// <summary>
    /// x -35 places this referee beyond the touchline at -34.06583. The rotation is stored as a
    /// Vector3 alongside the position, not as a quaternion.
    /// </summary>
    public static Vector3 LeftTopRefereeStartRot = new Vector3(0f, 90f, 0f);
    //右下角裁判员初始位置
    public static Vector3 RightDownRefereeStartPos = new Vector3(35f, 0f, 30f);
    /// <summary>
    /// This referee is on the opposite touchline at x 35. Its z of 30 is not the negation of the
    /// other's -31, and its y rotation of 270 is 180 from the other's 90.
    /// </summary>
    public static Vector3 RightDownRefereeStartRot = new Vector3(0f, 270f, 0f);
    //主裁判初始位置
    public static Vector3 MainRefereeStartPos = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// The main referee starts at the pitch centre with all rotation components zero.
    /// </summary>
    public static Vector3 MainRefereeStartRot = new Vector3(0f, 0f, 0f);







    //后卫和中场的分界线
    public static float WeRestrictedAndBackcourtEdge = 36.25999f;
    //中场和前锋的分界线
    public static float MidfielderAndBackcourtEdge = 12.20000f;
    
    //自由球和任意球开球时，双方发牌线位置
    public static float[] MiddleServeStandLinePosition = {51.90f, 27.00f, 20.00f, 12.00f, 6.00f, 3.00f };

    //左路游戏开始站位
    public static Vector3[] leftPitchGameStartPos = { new Vector3(38.05925f, 0, -1.854522f),
                                                      new Vector3(37.13059f, 0, -2.177232f),
                                                      new Vector3(36.13373f, 0, -1.883448f),
                                                      new Vector3(35.10605f, 0, -1.472829f),
                                                      new Vector3(34.13695f, 0, -1.972077f),
                                                      new Vector3(33.08044f, 0, -1.414978f),
                                                      new Vector3(32.04762f, 0, -1.767024f),
                                                      new Vector3(30.87692f, 0, -1.679014f),
                                                      new Vector3(29.31571f, 0, -1.355994f),
                                                      new Vector3(28.00418f, 0, -1.235804f),
                                                      new Vector3(26.71824f, 0, -1.030546f)  };

    //右路游戏开始站位
    public static Vector3[] rightPitchGameStartPos = { new Vector3(38.11257f, 0, 3.179706f),
                                                       new Vector3(37.07352f, 0, 2.674619f),
                                                       new Vector3(36.15149f, 0, 3.179706f),
                                                       new Vector3(35.18406f, 0, 3.352351f),
                                                       new Vector3(34.09527f, 0, 2.900298f),
                                                       new Vector3(33.08193f, 0, 2.20347f),
                                                       new Vector3(32.12704f, 0, 2.647539f),
                                                       new Vector3(30.96225f, 0, 1.903261f),
                                                       new Vector3(29.36982f, 0, 2.60032f),
                                                       new Vector3(28.05061f, 0, 2.459001f),
                                                       new Vector3(26.54845f, 0, 2.740623f) };

    ///walk to
    //左路walkto脚后跟位置1;
    public static Vector3[] leftPitchWalkToPos1 = { new Vector3(22.47283f, 0, -1.426205f),
                                                        new Vector3(22.67283f, 0, -2.448936f),
                                                        new Vector3(22.27283f, 0, -2.754671f),
                                                        new Vector3(22.47283f, 0, -2.554671f),
                                                        new Vector3(22.57283f, 0, -2.254671f),
                                                        new Vector3(22.77283f, 0, -2.854671f),
                                                        new Vector3(22.67283f, 0, -2.454671f),
                                                        new Vector3(22.37283f, 0, -2.254671f),
                                                        new Vector3(22.17283f, 0, -2.354671f),
                                                        new Vector3(22.67283f, 0, -2.754671f),
                                                        new Vector3(22.27283f, 0, -2.454671f)
                                                };

    //右路walkto脚后跟位置1
    public static Vector3[] rightPitchWalkToPos1 = { new Vector3(22.47283f, 0, 1.426205f),
                                                     new Vector3(22.67283f, 0, 2.448936f),
                                                     new Vector3(22.27283f, 0, 2.754671f),
                                                     new Vector3(22.47283f, 0, 2.554671f),
                                                     new Vector3(22.57283f, 0, 2.254671f),
                                                     new Vector3(22.77283f, 0, 2.854671f),
                                                     new Vector3(22.67283f, 0, 2.454671f),
                                                     new Vector3(22.37283f, 0, 2.254671f),
                                                     new Vector3(22.17283f, 0, 2.354671f),
                                                     new Vector3(22.67283f, 0, 2.754671f),
                                                     new Vector3(22.27283f, 0, 2.454671f) };


    //左路walkto脚后跟位置2;
    public static Vector3[] leftPitchWalkToPos2 = { new Vector3(22.47283f, 0, -1.426205f),
                                                        new Vector3(22.67283f, 0, -2.448936f),
                                                        new Vector3(22.27283f, 0, -3.752797f),
                                                        new Vector3(22.47283f, 0, -4.956385f),
                                                        new Vector3(22.57283f, 0, -6.162244f),
                                                        new Vector3(22.67283f, 0, -7.179942f),
                                                        new Vector3(22.67283f, 0, -8.419021f),
                                                        new Vector3(22.57283f, 0, -9.753065f),
                                                        new Vector3(22.47283f, 0, -11.34161f),
                                                        new Vector3(22.67283f, 0, -12.82027f),
                                                        new Vector3(22.57283f, 0, -14.42371f) };


    //右路walkto脚后跟位置图2
    public static Vector3[] rightPitchWalkToPos2 = { new Vector3(22.47283f, 0, 1.426205f),
                                                     new Vector3(22.67283f, 0, 2.448936f),
                                                     new Vector3(22.57283f, 0, 3.752797f),
                                                     new Vector3(22.47283f, 0, 4.956385f),
                                                     new Vector3(22.57283f, 0, 6.162244f),
                                                     new Vector3(22.77283f, 0, 7.179942f),
                                                     new Vector3(22.67283f, 0, 8.419021f),
                                                     new Vector3(22.57283f, 0, 9.753065f),
                                                     new Vector3(22.67283f, 0, 11.34161f),
                                                     new Vector3(22.57283f, 0, 12.82027f),
                                                     new Vector3(22.47283f, 0, 14.42371f) };

    //Goal_Serve站位
    //1号默认站位，2号防守站位....11号默认站位顺序；
    public static Vector3[] GoalServeLeftRegionAttackPosition = { new Vector3(0, 0, -51.90f),
                                                                new Vector3(-23.3f, 0,   -6.305685f),
                                                                new Vector3(-7.20f, 0,  -11.575f),
                                                                new Vector3(7.10f, 0,  -11.72283f),
                                                                new Vector3(22.65366f, 0, -6.305685f),
                                                                new Vector3(-14.61555f, 0,  9.428988f),
                                                                new Vector3(-0.9746842f, 0,  11.01331f),
                                                                new Vector3(15.30046f, 0, 10.62771f),
                                                                new Vector3(-21.05509f, 0, 16.89482f),
                                                                new Vector3(-2.227441f, 0,  20.40071f),
                                                                new Vector3(17.03077f, 0, 17.34486f)
                                                               };

    /// <summary>
    /// The defend layout uses the same 11-slot order as the attack array above, with index 0 the
    /// keeper at z -51.90. Indices 0 to 7 keep the attack x and move only z toward the left goal;
    /// for example, index 1 goes from z -6.305685 to -20.5563. Indices 8 to 10 change both x and z.
    /// </summary>
    public static Vector3[] GoalServeLeftRegionDefendPosition = { new Vector3(0, 0, -51.90f),
                                                                new Vector3(-23.3f, 0,   -20.5563f),
                                                                new Vector3(-7.20f, 0,  -20.41463f),
                                                                new Vector3(7.10f, 0,  -20.65047f),
                                                                new Vector3(22.65366f, 0, -20.95003f),
                                                                new Vector3(-14.61555f, 0,  -11.90804f),
                                                                new Vector3(-0.9746842f, 0,  -6.929658f),
                                                                new Vector3(15.30046f, 0, -12.29501f),
                                                                new Vector3(-16.64338f, 0, 3.310882f),
                                                                new Vector3(-4.681016f, 0,  5.925281f),
                                                                new Vector3(13.36923f, 0, 5.514638f)
                                                               };

    /// <summary>
    /// The right-side goal-serve attack layout has its keeper at z +51.90. It is not a z mirror of
    /// the left attack array: index 1's x is 23.05814 here against -23.3 there.
    /// </summary>
    public static Vector3[] GoalServeRightRegionAttackPosition = { new Vector3(0, 0, 51.90f),
                                                                 new Vector3(23.05814f, 0,   3.685427f),
                                                                 new Vector3(10.53771f, 0,   8.679966f),
                                                                 new Vector3(-7.20f, 0,   8.781694f),
                                                                 new Vector3(-23.3f, 0,  3.738344f),
                                                                 new Vector3(19.90488f, 0,  -10.16742f),
                                                                 new Vector3(-1.568198f, 0,  -9.171333f),
                                                                 new Vector3(-15.48932f, 0, -10.1074f),
                                                                 new Vector3(17.2472f, 0, -15.91847f),
                                                                 new Vector3(0.4695492f, 0,  -19.22881f),
                                                                 new Vector3(-19.12281f, 0, -15.48569f)
                                                                };

    /// <summary>
    /// Defend entries move toward the right goal at +z; for example, index 1 goes from z 3.685427
    /// to 26.31444. Indices 1 to 4, 6, 7 and 9 keep the attack x, while 5, 8 and 10 change x as
    /// well.
    /// </summary>
    public static Vector3[] GoalServeRightRegionDefendPosition = { new Vector3(0, 0, 51.90f),
                                                                 new Vector3(23.05814f, 0,   26.31444f),
                                                                 new Vector3(10.53771f, 0,   26.21925f),
                                                                 new Vector3(-7.20f, 0,   25.39538f),
                                                                 new Vector3(-23.3f, 0,  25.70601f),
                                                                 new Vector3(13.73585f, 0,  11.96f),
                                                                 new Vector3(-1.568198f, 0,  14.48054f),
                                                                 new Vector3(-15.48932f, 0, 12.88316f),
                                                                 new Vector3(15.41085f, 0, -2.193081f),
                                                                 new Vector3(0.4695492f, 0,  -3.353311f),
                                                                 new Vector3(-14.41771f, 0, -2.492669f)
                                                                };

    //Corner_Serve左路进攻方站位
    //1号门将站位，其余为预备位置
    public static Vector3[] CornerServeLeftRegionAttackPosition_1_start = { new Vector3(0.00f, 0, -51.90f), //门将守门站位
                                                                     new Vector3(-9.088463f, 0,  3.670151f),
                                                                     new Vector3( 7.975101f, 0,   3.719242f),
                                                                     new Vector3(-0.4538939f, 0, 34.19293f),
                                                                     new Vector3(-6.816199f, 0, 36.28708f),
                                                                     new Vector3(6.259981f, 0, 36.0877f),
                                                                     new Vector3(-13.91615f, 0, 39.12275f),
                                                                     new Vector3(4.058398f, 0,  38.58311f),
                                                                     new Vector3(-5.334719f, 0, 45.3853f),
                                                                     new Vector3(5.317224f, 0,   43.34702f)
                                                                };

    /// <summary>
    /// The corner attack arrays hold 10 entries, one fewer than the defend arrays. Start and end
    /// share length and index order, so entries with the same index pair up. Indices 0 to 3 are
    /// unchanged, and 4 to 9 move; for example, index 8 goes from (-5.334719, 45.3853) to
    /// (-4.343999, 46.91796).
    /// </summary>
    public static Vector3[] CornerServeLeftRegionAttackPosition_1_end = { new Vector3(0.00f, 0, -51.90f), //门将守门站位
                                                                     new Vector3(-9.088463f, 0,  3.670151f),
                                                                     new Vector3( 7.975101f, 0,   3.719242f),
                                                                     new Vector3(-0.4538939f, 0, 34.19293f),
                                                                     new Vector3(-5.410631f, 0, 38.60561f),
                                                                     new Vector3(2.273833f, 0, 38.23587f),
                                                                     new Vector3(-6.839798f, 0, 42.16838f),
                                                                     new Vector3(0.109355f, 0, 42.32695f),
                                                                     new Vector3(-4.343999f, 0, 46.91796f),
                                                                     new Vector3(3.043326f,  0 ,47.09077f)
                                                                };

    /// <summary>
    /// This right-side defend layout has 11 entries with the keeper at index 0 on z 51.90. It sits
    /// in the same +z half that the left attack arrays fill, near the right goal.
    /// </summary>
    public static Vector3[] CornerServeRightRegionDefendPosition_1_start = { new Vector3(0.00f, 0, 51.90f), //门将守门站位
                                                                     new Vector3(-3.40473f, 0,  51.61338f),
                                                                     new Vector3( 3.687233f, 0,   51.54431f),
                                                                     new Vector3(-6.022709f, 0, 47.08234f),
                                                                     new Vector3(1.18506f, 0, 50.02866f),
                                                                     new Vector3(-16.39261f, 0, 43.25535f),
                                                                     new Vector3(9.201466f, 0, 44.65746f),
                                                                     new Vector3(-6.471832f, 0,  38.90952f),
                                                                     new Vector3(9.129381f, 0, 26.79712f),
                                                                     new Vector3(-2.63158f, 0,   26.30643f),
                                                                     new Vector3(-1.157709f,0 ,8.911963f)
                                                                };

    /// <summary>
    /// Indices 0 to 2 and 10 match _1_start, and 3 to 9 move, mostly toward x = 0. For example,
    /// index 5 goes from (-16.39261, 43.25535) to (-6.250038, 44.27585).
    /// </summary>
    public static Vector3[] CornerServeRightRegionDefendPosition_1_end = { new Vector3(0.00f, 0, 51.90f), //门将守门站位
                                                                     new Vector3(-3.40473f, 0,  51.61338f),
                                                                     new Vector3( 3.687233f, 0,   51.54431f),
                                                                    new Vector3(-2.391666f, 0, 48.52624f),
                                                                     new Vector3(2.049507f, 0, 48.74844f),
                                                                     new Vector3(-6.250038f, 0, 44.27585f),
                                                                     new Vector3(0.9276676f, 0, 44.57615f),
                                                                     new Vector3(-6.271476f, 0,  40.08507f),
                                                                     new Vector3(1.349082f, 0, 40.06023f),
                                                                     new Vector3(-0.2167377f, 0,   37.31935f),
                                                                     new Vector3(-1.157709f,0 ,8.911963f)
                                                                };

    /// <summary>
    /// This array is CornerServeRightRegionDefendPosition_1_start with every z negated and x left
    /// unchanged, so it is mirrored along the pitch but not across it.
    /// </summary>
    public static Vector3[] CornerServeLeftRegionDefendPosition_1_start = { new Vector3(0.00f, 0, -51.90f), //门将守门站位
                                                                     new Vector3(-3.40473f, 0,  -51.61338f),
                                                                     new Vector3( 3.687233f, 0,   -51.54431f),
                                                                     new Vector3(-6.022709f, 0, -47.08234f),
                                                                     new Vector3(1.18506f, 0, -50.02866f),
                                                                     new Vector3(-16.39261f, 0, -43.25535f),
                                                                     new Vector3(9.201466f, 0, -44.65746f),
                                                                     new Vector3(-6.471832f, 0,  -38.90952f),
                                                                     new Vector3(9.129381f, 0, -26.79712f),
                                                                     new Vector3(-2.63158f, 0,  -26.30643f),
                                                                     new Vector3(-1.157709f,0 ,-8.911963f)
                                                                };

    /// <summary>
    /// This array is CornerServeRightRegionDefendPosition_1_end with z negated and x unchanged.
    /// Indices 0 to 2 and 10 again match the start array.
    /// </summary>
    public static Vector3[] CornerServeLeftRegionDefendPosition_1_end = { new Vector3(0.00f, 0, -51.90f), //门将守门站位
                                                                     new Vector3(-3.40473f, 0,  -51.61338f),
                                                                     new Vector3( 3.687233f, 0,   -51.54431f),
                                                                     new Vector3(-2.391666f, 0, -48.52624f),
                                                                     new Vector3(2.049507f, 0, -48.74844f),
                                                                     new Vector3(-6.250038f, 0, -44.27585f),
                                                                     new Vector3(0.9276676f, 0, -44.57615f),
                                                                     new Vector3(-6.271476f, 0,  -40.08507f),
                                                                     new Vector3(1.349082f, 0, -40.06023f),
                                                                     new Vector3(-0.2167377f, 0, -37.31935f),
                                                                     new Vector3(-1.157709f,0 ,-8.911963f)
                                                                };

    //Corner_Serve右路进攻方站位
    //1号门将站位，其余为预备位置
    public static Vector3[] CornerServeRightRegionAttackPosition_1_start = { new Vector3(0, 0, 51.90f),  //门将守门站位
                                                                     new Vector3( -9.088463f,  0, -3.670151f),
                                                                     new Vector3( 7.975101f,   0, -3.719242f),
                                                                     new Vector3(-0.4538939f,  0, -34.19293f),
                                                                     new Vector3(-6.816199f,   0, -36.28708f),
                                                                     new Vector3( 6.259981f, 0,   -36.0877f),
                                                                     new Vector3(-13.91615f,   0, -39.12275f),
                                                                     new Vector3(4.058398f,    0, -38.58311f),
                                                                     new Vector3(-5.334719f,   0, -45.3853f),
                                                                     new Vector3(5.317224f,    0, -43.34702f)
                                                                };

    /// <summary>
    /// This array is CornerServeLeftRegionAttackPosition_1_end with z negated and x unchanged. It
    /// also has 10 entries, one fewer than the defend arrays.
    /// </summary>
    public static Vector3[] CornerServeRightRegionAttackPosition_1_end = { new Vector3(0, 0, 51.90f),  //门将守门站位
                                                                     new Vector3( -9.088463f,0, -3.670151f),
                                                                     new Vector3( 7.975101f, 0, -3.719242f),
                                                                     new Vector3(-0.4538939f, 0, -34.19293f),
                                                                     new Vector3(-5.410631f, 0, -38.60561f),
                                                                     new Vector3( 2.273833f, 0, -38.23587f),
                                                                     new Vector3(-6.839798f, 0, -42.16838f),
                                                                     new Vector3(0.109355f,  0, -42.32695f),
                                                                     new Vector3(-4.343999f, 0, -46.91796f),
                                                                     new Vector3(3.043326f,  0, -47.09077f)
                                                                };


    //后卫的前推范围,“类两点中线理论”；
    //左右两边盯人位置，中间后卫后卫
    //穿袖点计算
    //四后卫的距离，就区分两中后卫重合与否无差别了
    public static float centerBackStandEdge = 23.98562f;//两边后卫初始站位
    /// <summary>
    /// The middle value of 10.0 is under half of the wide value 23.98562. Both feed
    /// CenterBackEdgeXLength and CenterBackMiddleEdgeXLength further down.
    /// </summary>
    public static float centerBackStandEdgeMiddle = 10.0f;//中后卫站位，防守方位置没必要区分

    /// <summary>
    /// Paired with midfielderStandEdgeMiddle: 20.24376 for the wide midfield value and 12.56948 for
    /// the middle.
    /// </summary>
    public static float midfielderStandEdge = 20.24376f;//两边中场初始站位
    public static float midfielderStandEdgeMiddle = 12.56948f;//中场站位，防守方位置没必要区分

    /// <summary>
    /// wingerStandEdge is read by wingerEdgeXLength below, so it must stay declared above that
    /// field.
    /// </summary>
    public static float wingerStandEdge = 23.0f;//两边攻击手初始站位
    public static float wingerStandEdgeMiddle = 10.5f;//中前锋站位

    /// <summary>
    /// A value of 0.0 matches x = 0, the line through the pitch centre and both goal centres.
    /// </summary>
    public static float standMiddle = 0.0f;//全部球员站位的初始中线值
    public static float XBaseBias = 1.5f;//计算每个队中后卫与其他球员站位点的x时，步长的大小，依次递增，感觉差距小，可以调大这个值

    /// <summary>
    /// This value is subtracted from wingerStandEdge in the next field.
    /// </summary>
    public static float wingerEdgeExclusionAreaX = 15.50f;//除去底线附近禁区的偏移量
    /// <summary>
    /// The length is 23.0 - 15.5 = 7.5, so each of the four parts the comment names is 1.875. It is
    /// computed once at type initialisation; later writes to wingerStandEdge or
    /// wingerEdgeExclusionAreaX do not update it.
    /// </summary>
    public static float wingerEdgeXLength = wingerStandEdge - wingerEdgeExclusionAreaX;//站位X的长度（4等分）;
    /// <summary>
    /// Lower bound of the winger z range; wingerEdgeZLengh reads it, so it must stay above that
    /// field.
    /// </summary>
    public static float wingerEdgeZMinPos = 20.63167f;//攻击手站位Z值范围
    public static float wingerEdgeZMaxPos = 40.16099f;
    /// <summary>
    /// The length is 40.16099 - 20.63167 = 19.52932, so each half is 9.76466. Like the x length, it
    /// is fixed at type initialisation.
    /// </summary>
    public static float wingerEdgeZLengh = wingerEdgeZMaxPos - wingerEdgeZMinPos; //站位Z的长度（2等分）;

    //中场参数
    public static float defendClosedDis = 10.00f;//中场防守方站位范围，球离我们越近，我们离对方球门越远
    /// <summary>
    /// In each closed/far pair here, the closed value is the smaller. The defend pair is 10/15,
    /// while the middle and attack pairs are both 15/20.
    /// </summary>
    public static float defendFarDis = 15.00f;
    public static float middleClosedDis = 15.00f;//中场中部站位范围
    /// <summary>
    /// Same 15/20 pair as attackClosedDis/attackFarDis.
    /// </summary>
    public static float middleFarDis = 20.00f;
    public static float attackClosedDis = 15.00f;//中场进攻方站位范围，球离我们越近，我们离对方球门越近
    /// <summary>
    /// The attack pair repeats the middle pair's values.
    /// </summary>
    public static float attackFarDis = 20.00f;

    /// <summary>
    /// The edges are symmetric about x = 0, a 24-wide band inside the big area's x range of -20.1
    /// to 20.1.
    /// </summary>
    public static float xMidfielderLeftEdge = -12.00f;//因大部分位置处在8码线上，就大概估算初始站位
    /// <summary>
    /// Right edge, the negation of xMidfielderLeftEdge.
    /// </summary>
    public static float xMidfielderRightEdge = 12.00f;

    //除去后防线附近禁区内的X长度
    public static float CenterBackEdgeExclusionAreaX = 14.81101f;
    /// <summary>
    /// The length is 23.98562 - 14.81101 = 9.17461, fixed once at type initialisation.
    /// </summary>
    public static float CenterBackEdgeXLength = centerBackStandEdge - CenterBackEdgeExclusionAreaX;//X的范围
    /// <summary>
    /// Subtracted from centerBackStandEdgeMiddle in the next field.
    /// </summary>
    public static float CenterBackMiddleEdgeExclusionAreaX = 7.00f;
    /// <summary>
    /// The length is 10.0 - 7.00 = 3.0.
    /// </summary>
    public static float CenterBackMiddleEdgeXLength = centerBackStandEdgeMiddle - CenterBackMiddleEdgeExclusionAreaX;//X的范围

    //中后卫站位Z值范围
    public static float CenterBackEdgeZMinPos = 15.00f;
    /// <summary>
    /// The z range runs from 15 to 35; the 35 maximum stops short of the big-area line at 35.97899.
    /// </summary>
    public static float CenterBackEdgeZMaxPos = 35.00f;
    /// <summary>
    /// The length is 35 - 15 = 20, so each half is 10. It is fixed at type initialisation like the
    /// other derived lengths.
    /// </summary>
    public static float CenterbackEdgeZLengh = CenterBackEdgeZMaxPos - CenterBackEdgeZMinPos; //站位Z的长度（2等分）;



    //中场站位方式：
    //分三块，左路（3名边锋），中路（4名队员），右路（4名边锋）；
    //创建位置数组，计算每个球员的站位
    public static float region1Left = -52.50f;
    /// <summary>
    /// region1Left through region3Right cut z into three consecutive bands, 36, 33 and 36 wide. The
    /// outer bounds of ±52.5 stop 0.05745 short of the goal lines.
    /// </summary>
    public static float region2Left = -16.50f;
    /// <summary>
    /// Upper bound of the middle band; its lower bound is region2Left at -16.50.
    /// </summary>
    public static float region3Left = 16.50f;
    /// <summary>
    /// The outer edge of the third band, the negation of region1Left.
    /// </summary>
    public static float region3Right = 52.50f;

    //SipportSpot站位
    public const int SupportSpotEverySideNumber = 88;

    /// <summary>
    /// This grid has 88 entries, matching SupportSpotEverySideNumber, as 11 rows of 8. Entry i is
    /// in row i / 8 and column i % 8. Columns run x -26.6, -18.6, -11.2, -3.8, then 26.6, 18.6,
    /// 11.2, 3.8. Rows run z from 45.6 down to -1. For example, index 13 is row 1, column 5, giving
    /// (18.6, 0, 38.4). The compiler does not tie the constant to the array length, so both must be
    /// kept in step by hand.
    /// </summary>
    public static Vector3[] rightSideSupportSpot = {new Vector3(-26.6f, 0, 45.6f),
new Vector3(-18.6f, 0, 45.6f),
new Vector3(-11.2f, 0, 45.6f),
new Vector3(-3.8f, 0, 45.6f),
new Vector3(26.6f, 0, 45.6f),
new Vector3(18.6f, 0, 45.6f),
new Vector3(11.2f, 0, 45.6f),
new Vector3(3.8f, 0, 45.6f),
new Vector3(-26.6f, 0, 38.4f),
new Vector3(-18.6f, 0, 38.4f),
new Vector3(-11.2f, 0, 38.4f),
new Vector3(-3.8f, 0, 38.4f),
new Vector3(26.6f, 0, 38.4f),
new Vector3(18.6f, 0, 38.4f),
new Vector3(11.2f, 0, 38.4f),
new Vector3(3.8f, 0, 38.4f),
new Vector3(-26.6f, 0, 34.8f),
new Vector3(-18.6f, 0, 34.8f),
new Vector3(-11.2f, 0, 34.8f),
new Vector3(-3.8f, 0, 34.8f),
new Vector3(26.6f, 0, 34.8f),
new Vector3(18.6f, 0, 34.8f),
new Vector3(11.2f, 0, 34.8f),
new Vector3(3.8f, 0, 34.8f),
new Vector3(-26.6f, 0, 31.2f),
new Vector3(-18.6f, 0, 31.2f),
new Vector3(-11.2f, 0, 31.2f),
new Vector3(-3.8f, 0, 31.2f),
new Vector3(26.6f, 0, 31.2f),
new Vector3(18.6f, 0, 31.2f),
new Vector3(11.2f, 0, 31.2f),
new Vector3(3.8f, 0, 31.2f),
new Vector3(-26.6f, 0, 27.5f),
new Vector3(-18.6f, 0, 27.5f),
new Vector3(-11.2f, 0, 27.5f),
new Vector3(-3.8f, 0, 27.5f),
new Vector3(26.6f, 0, 27.5f),
new Vector3(18.6f, 0, 27.5f),
new Vector3(11.2f, 0, 27.5f),
new Vector3(3.8f, 0, 27.5f),
new Vector3(-26.6f, 0, 23.8f),
new Vector3(-18.6f, 0, 23.8f),
new Vector3(-11.2f, 0, 23.8f),
new Vector3(-3.8f, 0, 23.8f),
new Vector3(26.6f, 0, 23.8f),
new Vector3(18.6f, 0, 23.8f),
new Vector3(11.2f, 0, 23.8f),
new Vector3(3.8f, 0, 23.8f),
new Vector3(-26.6f, 0, 20.4f),
new Vector3(-18.6f, 0, 20.4f),
new Vector3(-11.2f, 0, 20.4f),
new Vector3(-3.8f, 0, 20.4f),
new Vector3(26.6f, 0, 20.4f),
new Vector3(18.6f, 0, 20.4f),
new Vector3(11.2f, 0, 20.4f),
new Vector3(3.8f, 0, 20.4f),
new Vector3(-26.6f, 0, 16.6f),
new Vector3(-18.6f, 0, 16.6f),
new Vector3(-11.2f, 0, 16.6f),
new Vector3(-3.8f, 0, 16.6f),
new Vector3(26.6f, 0, 16.6f),
new Vector3(18.6f, 0, 16.6f),
new Vector3(11.2f, 0, 16.6f),
new Vector3(3.8f, 0, 16.6f),
new Vector3(-26.6f, 0, 9.5f),
new Vector3(-18.6f, 0, 9.5f),
new Vector3(-11.2f, 0, 9.5f),
new Vector3(-3.8f, 0, 9.5f),
new Vector3(26.6f, 0, 9.5f),
new Vector3(18.6f, 0, 9.5f),
new Vector3(11.2f, 0, 9.5f),
new Vector3(3.8f, 0, 9.5f),
new Vector3(-26.6f, 0, 2.8f),
new Vector3(-18.6f, 0, 2.8f),
new Vector3(-11.2f, 0, 2.8f),
new Vector3(-3.8f, 0, 2.8f),
new Vector3(26.6f, 0, 2.8f),
new Vector3(18.6f, 0, 2.8f),
new Vector3(11.2f, 0, 2.8f),
new Vector3(3.8f, 0, 2.8f),
new Vector3(-26.6f, 0, -1f),
new Vector3(-18.6f, 0, -1f),
new Vector3(-11.2f, 0, -1f),
new Vector3(-3.8f, 0, -1f),
new Vector3(26.6f, 0, -1f),
new Vector3(18.6f, 0, -1f),
new Vector3(11.2f, 0, -1f),
new Vector3(3.8f, 0, -1f)};

    /// <summary>
    /// This grid is rightSideSupportSpot with every z negated and the same index order, so index i
    /// here mirrors index i there. Its last row, at z 1, lies just past the centre into the +z
    /// half, as the other grid's last row at z -1 does on the -z side.
    /// </summary>
    public static Vector3 [] leftSideSupportSpot = {new Vector3(-26.6f, 0, -45.6f),
new Vector3(-18.6f, 0, -45.6f),
new Vector3(-11.2f, 0, -45.6f),
new Vector3(-3.8f, 0, -45.6f),
new Vector3(26.6f, 0, -45.6f),
new Vector3(18.6f, 0, -45.6f),
new Vector3(11.2f, 0, -45.6f),
new Vector3(3.8f, 0, -45.6f),
new Vector3(-26.6f, 0, -38.4f),
new Vector3(-18.6f, 0, -38.4f),
new Vector3(-11.2f, 0, -38.4f),
new Vector3(-3.8f, 0, -38.4f),
new Vector3(26.6f, 0, -38.4f),
new Vector3(18.6f, 0, -38.4f),
new Vector3(11.2f, 0, -38.4f),
new Vector3(3.8f, 0, -38.4f),
new Vector3(-26.6f, 0, -34.8f),
new Vector3(-18.6f, 0, -34.8f),
new Vector3(-11.2f, 0, -34.8f),
new Vector3(-3.8f, 0, -34.8f),
new Vector3(26.6f, 0, -34.8f),
new Vector3(18.6f, 0, -34.8f),
new Vector3(11.2f, 0, -34.8f),
new Vector3(3.8f, 0, -34.8f),
new Vector3(-26.6f, 0, -31.2f),
new Vector3(-18.6f, 0, -31.2f),
new Vector3(-11.2f, 0, -31.2f),
new Vector3(-3.8f, 0, -31.2f),
new Vector3(26.6f, 0, -31.2f),
new Vector3(18.6f, 0, -31.2f),
new Vector3(11.2f, 0, -31.2f),
new Vector3(3.8f, 0, -31.2f),
new Vector3(-26.6f, 0, -27.5f),
new Vector3(-18.6f, 0, -27.5f),
new Vector3(-11.2f, 0, -27.5f),
new Vector3(-3.8f, 0, -27.5f),
new Vector3(26.6f, 0, -27.5f),
new Vector3(18.6f, 0, -27.5f),
new Vector3(11.2f, 0, -27.5f),
new Vector3(3.8f, 0, -27.5f),
new Vector3(-26.6f, 0, -23.8f),
new Vector3(-18.6f, 0, -23.8f),
new Vector3(-11.2f, 0, -23.8f),
new Vector3(-3.8f, 0, -23.8f),
new Vector3(26.6f, 0, -23.8f),
new Vector3(18.6f, 0, -23.8f),
new Vector3(11.2f, 0, -23.8f),
new Vector3(3.8f, 0, -23.8f),
new Vector3(-26.6f, 0, -20.4f),
new Vector3(-18.6f, 0, -20.4f),
new Vector3(-11.2f, 0, -20.4f),
new Vector3(-3.8f, 0, -20.4f),
new Vector3(26.6f, 0, -20.4f),
new Vector3(18.6f, 0, -20.4f),
new Vector3(11.2f, 0, -20.4f),
new Vector3(3.8f, 0, -20.4f),
new Vector3(-26.6f, 0, -16.6f),
new Vector3(-18.6f, 0, -16.6f),
new Vector3(-11.2f, 0, -16.6f),
new Vector3(-3.8f, 0, -16.6f),
new Vector3(26.6f, 0, -16.6f),
new Vector3(18.6f, 0, -16.6f),
new Vector3(11.2f, 0, -16.6f),
new Vector3(3.8f, 0, -16.6f),
new Vector3(-26.6f, 0, -9.5f),
new Vector3(-18.6f, 0, -9.5f),
new Vector3(-11.2f, 0, -9.5f),
new Vector3(-3.8f, 0, -9.5f),
new Vector3(26.6f, 0, -9.5f),
new Vector3(18.6f, 0, -9.5f),
new Vector3(11.2f, 0, -9.5f),
new Vector3(3.8f, 0, -9.5f),
new Vector3(-26.6f, 0, -2.8f),
new Vector3(-18.6f, 0, -2.8f),
new Vector3(-11.2f, 0, -2.8f),
new Vector3(-3.8f, 0, -2.8f),
new Vector3(26.6f, 0, -2.8f),
new Vector3(18.6f, 0, -2.8f),
new Vector3(11.2f, 0, -2.8f),
new Vector3(3.8f, 0, -2.8f),
new Vector3(-26.6f, 0, 1f),
new Vector3(-18.6f, 0, 1f),
new Vector3(-11.2f, 0, 1f),
new Vector3(-3.8f, 0, 1f),
new Vector3(26.6f, 0, 1f),
new Vector3(18.6f, 0, 1f),
new Vector3(11.2f, 0, 1f),
new Vector3(3.8f, 0, 1f)};
}
