using UnityEngine;

public class MathCal
{
	/// <summary>
	/// Tolerance used so that intersection parameters sitting on a segment end still count as on
	/// the segment.
	/// </summary>
	private const float EPS=0.00001f;
	
	public MathCal ()
	{
	}
	
	/// <summary>
	/// Shared scratch fields used by the intersection routine, so it must not be called from
	/// several threads at once.
	/// </summary>
	private static Vector3 d=Vector3.zero;
	private static Vector3 e=Vector3.zero;
	private static float a=0;
	private static float a2=0;
	private static float e2=0;
	private static float r2=0;
	private static float fDis=0;
	private static float f=0;
	private static float t=0;
	
	
	public static int MaxOf(int a,int b){
		return a>b?a:b;
	}

	public static double MaxOf (double a, double b)
	{
		return a > b ? a : b;
	}
	public static bool isEqual(float a,float b){
		// float.Epsilon is the smallest positive float, so this is in effect an exact-equality
		// test.
		if(Mathf.Abs(a-b)<float.Epsilon){
			return true;
		}
		return false;
	}
	
	public static float RandFloat(){
		// Seeding from the ticks cast to int means calls within the same clock tick can return the
		// same value.
		return MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks,0,1);
	}
	
    public static float RandomClamped()
    {
        return MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -1, 1);
    }
    public static long timeGetTime(){
		// There are 10000 ticks in a millisecond, so this gives milliseconds.
		return System.DateTime.Now.Ticks/10000;
	}
	
	public static float min(float a,float b){
		if(a>b){
			return b;
		}
		return a;
	}
	public static int min(int a,int b){
		if(a>b){
			return b;
		}
		return a;
	}
	
	public static float max(float a,float b){
		if(a<b){
			return b;
		}
		return a;
	}
	
	public static int max(int a,int b){
		if(a<b){
			return b;
		}
		return a;
	}
	
	public static void Clamp(ref float arg,float minVal,float maxVal){
    	// An inverted range leaves arg unchanged instead of clamping it.
    	if(minVal > maxVal) return;
    	if(arg < minVal) arg = minVal;
    	if(arg > maxVal)arg = maxVal;
    }
	
	/// <summary>
	/// Wraps an angle into the range -180 to 180. For example, 350 becomes -10 and -190 becomes
	/// 170.
	/// </summary>
	public static float ChangeAngleIn180(float angle){
		while(angle>180) 
			angle-=360;
		
		while(angle<-180)
			angle+=360;
		
		return angle;
	}
	
	/// <summary>
	/// circleCenter为圆心，radius为半径，firstPoint、secondPoint组成直线，intersection为交点
	/// </summary>
	/// <remarks>
	/// 直线圆相交通用求交点算法，firstPoint、secondPoint有一个为交点时返回交点，firstPoint、secondPoint都为交点，取较近的一个
	/// </remarks>
	/// <param name="circleCenter"></param>
	/// <param name="radius"></param>
	/// <param name="firstPoint">The first point on the line.</param>
	/// <param name="secondPoint">The second point on the line.</param>
	/// <param name="intersection"></param>
	/// <returns></returns>
	public static bool GetTheLineAndCircleIntersection(Vector3 circleCenter,float radius,Vector3 firstPoint,Vector3 secondPoint,ref Vector3 intersection)
	{
		if(radius<=float.Epsilon)
			return false;
		r2 = radius * radius;
		// Needs one point inside or on the circle and the other outside or on it. The check is
		// made in 3D, before y is set to zero.
		if(!((firstPoint - circleCenter).sqrMagnitude <= r2 && (secondPoint - circleCenter).sqrMagnitude >= r2
			|| (firstPoint - circleCenter).sqrMagnitude >= r2 && (secondPoint - circleCenter).sqrMagnitude <= r2))
			return false;
		
		circleCenter.y=0;
		firstPoint.y=0;
		secondPoint.y=0;
		
		// Points with the same x and z give a zero length, so d becomes NaN.
		fDis=Mathf.Sqrt((secondPoint.x-firstPoint.x)*(secondPoint.x-firstPoint.x)+(secondPoint.z-firstPoint.z)*(secondPoint.z-firstPoint.z));
		
		d.x = (secondPoint.x-firstPoint.x) / fDis; //斜边单位向量    
		d.z = (secondPoint.z-firstPoint.z) / fDis;
		e = circleCenter - firstPoint;//e表示圆心到起始点的差量
		
		// a is the projection of the centre onto the line, and f is half the chord length. The two
		// hits are at a - f and a + f along the line.
		a = e.x * d.x + e.z * d.z;//底边   
		a2 = a * a;//平方
		
		e2 = e.x * e.x + e.z * e.z;    //一条边的平方
		if(r2 - e2 + a2 < 0)    
			return false;//没有交点
		
		
		f = Mathf.Sqrt(r2 - e2 + a2);//高度    
		
		t = a - f;
		if (t > - EPS && t - fDis < EPS)   	//取交点    
		{
			intersection.x=firstPoint.x+ t * d.x; 
			intersection.z=firstPoint.z + t * d.z;
		}
		// When both hits lie within the segment, this second hit overwrites the first one. The y
		// of intersection is never set.
		t = a + f;
		
		if (t > - EPS && t - fDis < EPS)
		{
			intersection.x=firstPoint.x+ t * d.x;     
			intersection.z=firstPoint.z + t * d.z;
		}
		return true;
	}
	
	
	/// <summary>
	/// <para>point1在三点构成的直线左边返回true</para>
	/// </summary>
	/// <param name="point1"></param>
	/// <param name="point2"></param>
	/// <param name="point3"></param>
	/// <returns></returns>
	public static bool JudgeIfPointOnLeftWithThreePoints(Vector3 point1,Vector3 point2,Vector3 point3)
	{
		// This is the sign of a 2D cross product in the xz plane, measured about point3.
		if((point1.x-point3.x)*(point2.z-point3.z)-(point1.z-point3.z)*(point2.x-point3.x)>0)
			return true;
		else
			return false;
	}
	
	/// <summary>
	/// <para>judgedPoint在直线的左边为true</para>
	/// </summary>
	/// <param name="startPoint"></param>
	/// <param name="direction"></param>
	/// <param name="judgedPoint"></param>
	/// <returns></returns>
	public static bool JudgeIfPointOnLeftWithTwoPointAndOneDirection(Vector3 startPoint,Vector3 direction,Vector3 judgedPoint)
	{
		return JudgeIfPointOnLeftWithThreePoints(startPoint,startPoint+direction,judgedPoint);
	}
	
	/// <summary>
	/// 求点到直线距离垂足坐标
	/// </summary>
	/// <returns>The point and line intersection.</returns>
	/// <param name="line1">Line1.</param>
	/// <param name="line2">Line2.</param>
	/// <param name="point">Point.</param>
	public static Vector3 GetPointAndLineIntersection(Vector3 line1,Vector3 line2,Vector3 point)
	{
		Vector3 intersectPoint=Vector3.zero;
		float dHelper1=line1.x-line2.x;
		// For a line that is almost vertical in x, the foot keeps the line's x and takes the
		// point's z.
		if(Mathf.Abs(dHelper1)<0.01f)
		{
			intersectPoint.x=line1.x;
			intersectPoint.z=point.z;
			return intersectPoint;
		}
		
		float dHelper2=(line1.z-line2.z)/dHelper1;
		float dHelper3=line1.z-dHelper2*line1.x;
		float dHelper4=point.x+dHelper2*point.z;
		intersectPoint.x=(dHelper4-dHelper2*dHelper3)/(dHelper2*dHelper2+1);
		intersectPoint.z=dHelper2*intersectPoint.x+dHelper3;
		return intersectPoint;
	}
    
    /// <summary>
    /// GetPointToLineDisatnce
    /// </summary>
    /// <returns>The point and line disatnce.</returns>
    /// <param name="line1">Line1.</param>
    /// <param name="line2">Line2.</param>
    /// <param name="point">Point.</param>
	public static float GetPointToLineDisatnce(Vector2 line1 , Vector2 line2 , Vector2 point)
    {
		float dHelper1=line1.x-line2.x;
		// Lines closer to vertical than 0.01 use the difference in x.
		if(Mathf.Abs(dHelper1)<0.01f)
		{
			return Mathf.Abs(point.x - line1.x);
		}
		
		float dHelper2=(line1.y - line2.y)/dHelper1;
		float dHelper3= line1.y - dHelper2 * line1.x;
		return Mathf.Abs(dHelper2 * point.x + dHelper3 - point.y) / Mathf.Sqrt( dHelper2 * dHelper2 + 1);
    }
	
	/// <summary>
	/// 点和线段的垂足
	/// </summary>
	/// <returns>The point and line segment intersection.</returns>
	/// <param name="line1">Line1.</param>
	/// <param name="line2">Line2.</param>
	/// <param name="point">Point.</param>
	public static Vector3 GetPointAndLineSegmentIntersection(Vector3 line1,Vector3 line2,Vector3 point)
	{
		Vector3 aim=line2-line1;
        aim.y=0;
		// A segment with no length in xz returns its end point with its original y. Other results
		// have y set to 0.
		if(aim.sqrMagnitude<float.Epsilon){
			return line2;
		}
		
		Vector3 intersectPoint=Vector3.zero;
		float dHelper1=aim.x*aim.x+aim.z*aim.z;
		float t = ((point.x - line1.x) * aim.x +
			(point.z - line1.z) * aim.z) / dHelper1;
		// Clamping keeps the foot on the segment, so points beyond it snap to the nearer end.
		t=Mathf.Clamp01(t);
		intersectPoint.x=line1.x+t*aim.x;
		intersectPoint.z=line1.z+t*aim.z;
		return intersectPoint;
	}

	/// <summary>
	/// 求射线与场地交点
	/// </summary>
	/// <returns>true：成功 false:失败</returns>
	/// <param name="startPoint">开始点</param>
	/// <param name="dir">方向</param>
	/// <param name="intersectPoint">交点</param>
	public static bool GetIntersectPointWithPitch(Vector3 startPoint,Vector3 dir,ref Vector3 intersectPoint)
	{
		return GetIntersectPointWithRegion(startPoint,dir,ref intersectPoint,GameRegion.pitchLeftBottom,GameRegion.pitchRightTop);
	}
	
	/// <summary>
	/// 获取射线和矩形的交点
	/// </summary>
	/// <returns><c>true</c>, if intersect point with region was gotten, <c>false</c> otherwise.</returns>
	/// <param name="startPoint">Start point.</param>
	/// <param name="dir">Dir.</param>
	/// <param name="intersectPoint">Intersect point.</param>
	/// <param name="LeftBottom">Left bottom.</param>
	/// <param name="RightTop">Right top.</param>
	public static bool GetIntersectPointWithRegion(Vector3 startPoint,Vector3 dir,ref Vector3 intersectPoint,Vector3 LeftBottom, Vector3 RightTop)
	{
		//startPoint 必须在场地里面
		if(startPoint.x < LeftBottom.x ||startPoint.z < LeftBottom.z ||
			startPoint.x > RightTop.x ||startPoint.z > RightTop.z)	{return false;}
		
		intersectPoint=Vector3.zero;
		// Axis-aligned rays are handled first, so k = dz/dx below is never infinite or zero.
		if(Mathf.Abs(dir.x)<float.Epsilon)
		{
			if(dir.z<0)
			{	intersectPoint.x=startPoint.x;intersectPoint.z=LeftBottom.z;}
			else
			{	intersectPoint.x=startPoint.x;intersectPoint.z=RightTop.z;}
			return true;
		}
		
		if(Mathf.Abs(dir.z)<float.Epsilon)
		{
			if(dir.x<0)
			{intersectPoint.z=startPoint.z;intersectPoint.x=LeftBottom.x;}
			else
			{intersectPoint.z=startPoint.z;intersectPoint.x=RightTop.x;}
			return true;
		}
		float k=dir.z/dir.x;
		float b=startPoint.z-k*startPoint.x;
		
		if(dir.z<0)//down
		{
			// This is where the line reaches the bottom edge. If that lies outside the side edges,
			// the ray leaves through a side instead.
			float tempX=(LeftBottom.z-b)/k;
			if(tempX<LeftBottom.x)//left
			{
				intersectPoint.x=LeftBottom.x;	
				intersectPoint.z=k*intersectPoint.x+b;
			}
			else if(tempX>RightTop.x)//right
			{	
				intersectPoint.x=RightTop.x;	
				intersectPoint.z=k*intersectPoint.x+b;	
			}	
			else
			{		
				intersectPoint.z=LeftBottom.z;	
				intersectPoint.x=tempX;
			}
			return true;
		}
		else
		{
			float tempX=(RightTop.z-b)/k;
			if(tempX<LeftBottom.x)//left
			{
				intersectPoint.x=LeftBottom.x;	
				intersectPoint.z=k*intersectPoint.x+b;
			}
			else if(tempX>RightTop.x)//right
			{
				intersectPoint.x=RightTop.x;	
				intersectPoint.z=k*intersectPoint.x+b;
			}
			else
			{	
				intersectPoint.z=RightTop.z;	
				intersectPoint.x=tempX;
			}
			return true;
		}
	}


	/// <summary>
	/// 获取场地的线段
	/// </summary>
	/// <returns><c>true</c>, if line in pitch was gotten, <c>false</c> otherwise.</returns>
	/// <param name="point1">Point1.</param>
	/// <param name="point2">Point2.</param>
	public static bool GetLineInPitch(ref Vector3 point1,ref Vector3 point2)
	{
		return GetLineInRegion(ref point1,ref point2,GameRegion.pitchLeftBottom,GameRegion.pitchRightTop);
	}
	
	/// <summary>
	/// 获取和矩形区域相交的线段
	/// </summary>
	/// <returns><c>true</c>, if line in region was gotten, <c>false</c> otherwise.</returns>
	/// <param name="point1">Point1.</param>
	/// <param name="point2">Point2.</param>
	/// <param name="leftBottom">Left bottom.</param>
	/// <param name="rightTop">Right top.</param>
	public static bool GetLineInRegion(ref Vector3 point1,ref Vector3 point2,Vector3 leftBottom, Vector3 rightTop)
	{
		// Moves an endpoint that lies outside the region onto the boundary by casting a ray from
		// the endpoint inside. It returns false only when both endpoints are outside, even if the
		// segment still crosses the region.
		if( point1.x < leftBottom.x || point1.x >rightTop.x || 
			point1.z < leftBottom.z || point1.z >rightTop.z )
		{
			if(point2.x < leftBottom.x || point2.x >rightTop.x || 
				point2.z < leftBottom.z || point2.z >rightTop.z )
			{
				return false;
			}
			GetIntersectPointWithRegion(point2,point1-point2,ref point1,leftBottom,rightTop);
		}
		else
		{
			if(point2.x < leftBottom.x || point2.x >rightTop.x || 
				point2.z < leftBottom.z || point2.z >rightTop.z )
			{
				GetIntersectPointWithRegion(point1,point2-point1,ref point2,leftBottom,rightTop);
			}
			else
			{
				return true;
			}
		}
		return true;
	}
}
