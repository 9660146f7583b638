/*
 * Evaluates quadratic and cubic Bezier curves one component at a time, and derives a quadratic
 * control point from a start and aim position that can be passed as p1 to SecondCurve.
 */
using UnityEngine;

/// <summary>
/// 这个类包含了两个贝塞尔曲线计算接口
/// </summary>

public static class BezierCurve
{
	/// <summary>
	/// 二阶贝塞尔曲线
	/// </summary>
	public static Vector3 SecondCurve(float t , Vector3 v1 , Vector3 v2, Vector3 p1)
	{
		Vector3 result = Vector3.zero;

		// Expanded form of (1-t)²·v1 + 2t(1-t)·p1 + t²·v2; t=0 returns v1 and t=1 returns v2, and
		// t is not clamped.
		result.x = t * t * (v2.x - 2 * p1.x + v1.x) + v1.x + 2 * t * (p1.x - v1.x);
		result.y = t * t * (v2.y - 2 * p1.y + v1.y) + v1.y + 2 * t * (p1.y - v1.y);
		result.z = t * t * (v2.z - 2 * p1.z + v1.z) + v1.z + 2 * t * (p1.z - v1.z);

		return result;
	}
	
	/// <param name="distanceRatio">中间点距离起点占自己们俩之间的距离的比例</param>
	/// <param name="middleYRatio">中间点在y轴上的比例。确保再0.3上下都可</param>
	/// <param name="deviationAngle">中间点的方向偏转。分布在0 ~ 30</param>
	public static Vector3 getSecondCurveMiddlePos(Vector3 aimPosition , Vector3 startPosition, float distanceRatio = 0, float middleYRatio = 0, float deviationAngle = 0)
	{
		Vector3 middlePosition = Vector3.zero;
		
		float distance = Vector3.Distance(aimPosition, startPosition);
		Vector3 horizontal = (aimPosition - startPosition).normalized;
		// Sideways axis perpendicular to horizontal in the XZ plane; it is zero when the direction
		// is straight up or down.
		Vector3 offsetAxis = new Vector3(horizontal.z, 0, -horizontal.x).normalized;
		// With distanceRatio 0.5 this is the midpoint; with 0 it stays at startPosition.
		middlePosition = startPosition + distance * distanceRatio * horizontal;

		// Tan scales the sideways share, so 30° adds about 0.577 of offsetAxis before normalizing.
		middlePosition += distance * middleYRatio * (horizontal + Vector3.up + Mathf.Tan(deviationAngle * Mathf.Deg2Rad) * offsetAxis).normalized;

		return middlePosition;
	}

	/// <summary>  
	/// 三阶贝塞尔曲线  
	/// </summary>
	public static Vector3 ThreeCurve(float t, Vector3 v1, Vector3 v2, Vector3 p1, Vector3 p2)  
	{
        Vector3 result = Vector3.zero;

        // Bernstein form with v1 and v2 as endpoints and p1, p2 as control points.
        result.x = (1 - t) * (1 - t) * (1 - t) * v1.x + 3 * t * (1 - t) * (1 - t) * p1.x + 3 * t * t * (1 - t) * p2.x + t * t * t * v2.x;  
        result.y = (1 - t) * (1 - t) * (1 - t) * v1.y + 3 * t * (1 - t) * (1 - t) * p1.y + 3 * t * t * (1 - t) * p2.y + t * t * t * v2.y;  
        result.z = (1 - t) * (1 - t) * (1 - t) * v1.z + 3 * t * (1 - t) * (1 - t) * p1.z + 3 * t * t * (1 - t) * p2.z + t * t * t * v2.z;  

        return result;  
	}  
}
