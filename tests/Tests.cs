/*
 * Checks BezierCurve samples at t = 0, 0.5 and 1 against hand-worked points, checks
 * getSecondCurveMiddlePos offsets, and drives ShadowBlur through its engine messages via
 * Messages.Send.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Messages;

public class Tests
{
	Vector3 start = new(1, 0, 0), aim = new(11, 0, 0), p1 = new(3, 8, 0), p2 = new(9, 8, 0);
	float[] times = { 0, 0.5f, 1 };

	[Fact]
	public void SecondCurve()
	{
		// At t = 0.5 the quadratic weights are 0.25, 0.5 and 0.25, so x = 0.25·1 + 0.5·3 + 0.25·11
		// = 4.5 and y = 0.5·8 = 4.
		Assert.Equal(new[] { start, new Vector3(4.5f, 4, 0), aim }, times.Select(t => BezierCurve.SecondCurve(t, start, aim, p1)));
	}

	[Fact]
	public void ThreeCurve()
	{
		// At t = 0.5 the cubic weights are 1/8, 3/8, 3/8 and 1/8, giving x = 6 and y = 0.75·8 = 6.
		Assert.Equal(new[] { start, new Vector3(6, 6, 0), aim }, times.Select(t => BezierCurve.ThreeCurve(t, start, aim, p1, p2)));
	}

	[Fact]
	public void SecondCurveMiddlePos()
	{
		Assert.Equal(start, BezierCurve.getSecondCurveMiddlePos(aim, start));
		Assert.Equal(3 / 1.4142, BezierCurve.getSecondCurveMiddlePos(aim, start, 0.5f, 0.3f).y, 3);
		Assert.Equal(-3 / 1.7321, BezierCurve.getSecondCurveMiddlePos(aim, start, 0.5f, 0.3f, 45).z, 3);
	}

	[Fact]
	public void ShadowBlurBlitsThroughHuse()
	{
		ShadowBlur blur = new();
		RenderTexture source = new(), dest = new();
		Send(blur, "Start");
		Assert.True(blur.enabled);
		Send(blur, "OnRenderImage", source, dest);
		Assert.Same(source, dest.source);
		Assert.Equal("Hidden/Huse", dest.material.shader.name);
		Send(blur, "OnDisable");
		// The implicit bool conversion turns false once the material is destroyed, so this asserts
		// that OnDisable destroyed it.
		Assert.False(dest.material);
	}

	[Fact]
	public void ShadowBlurTurnsOffWhereUnsupported()
	{
		ShadowBlur blur = new(), other = new();
		// This runs before Start, so myMaterial and its shader must already exist once the
		// constructor returns.
		blur.myMaterial.shader.isSupported = false;
		Send(blur, "Start");
		SystemInfo.supportsImageEffects = false;
		Send(other, "Start");
		// The flag is static, so it is restored here to keep it from leaking into other tests.
		SystemInfo.supportsImageEffects = true;
		Assert.False(blur.enabled || other.enabled);
	}
}
