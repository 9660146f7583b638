/*
 * Computes a control point for a quadratic curve and prints five samples each of the quadratic and
 * cubic curves from start to aim. It then drives a ShadowBlur through Start, OnRenderImage and
 * OnDisable, invoking each by name as the engine would, and prints what was blitted.
 */
using System;
using System.Reflection;
using UnityEngine;

Vector3 start = Vector3.zero, aim = new(10, 0, 0);
Vector3 middle = BezierCurve.getSecondCurveMiddlePos(aim, start, 0.5f, 0.3f, 15);
// t = 0.25 is exact in binary floating point, so the loop reaches exactly 1 and prints five rows:
// 0, 0.25, 0.5, 0.75 and 1.
for (float t = 0; t <= 1; t += 0.25f)
	Console.WriteLine($"{t}: {Show(BezierCurve.SecondCurve(t, start, aim, middle))} {Show(BezierCurve.ThreeCurve(t, start, aim, middle, middle))}");
ShadowBlur blur = new();
RenderTexture source = new(), dest = new();
Messages.Send(blur, "Start");
Messages.Send(blur, "OnRenderImage", source, dest);
Messages.Send(blur, "OnDisable");
Console.WriteLine($"enabled: {blur.enabled}; source blitted: {dest.source == source}; shader: {dest.material.shader.name}");

string Show(Vector3 v) => $"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})";

// Sends a message as the engine does.
public static class Messages
{
	/// <summary>
	/// Only non-public instance methods are found; for a name that matches none, GetMethod returns
	/// null and the call throws.
	/// </summary>
	public static void Send(object script, string message, params object[] args) => script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, args);
}
