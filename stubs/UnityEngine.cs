// Stand-in for the Unity engine: real math, no rendering.
using System;
using System.IO;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 zero => new(0, 0, 0);
	public static Vector3 up => new(0, 1, 0);

	public Vector3 normalized => Distance(this, zero) > 0 ? (1 / Distance(this, zero)) * this : zero;

	public static float Distance(Vector3 a, Vector3 b)
	{
		Vector3 d = a - b;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(float d, Vector3 a) => new(d * a.x, d * a.y, d * a.z);
}

public struct Vector4
{
	/// <summary>
	/// The arguments are discarded here, unlike Unity, whose Vector4 keeps x, y, z and w.
	/// </summary>
	public Vector4(float x, float y, float z, float w)
	{
	}
}

public static class Mathf
{
	public const float Deg2Rad = (float)(Math.PI / 180);
	public static float Tan(float f) => (float)Math.Tan(f);
}

public enum HideFlags { HideAndDontSave = 61 }

public class Object
{
	public HideFlags hideFlags;
	bool destroyed;

	public static void DestroyImmediate(Object obj) => obj.destroyed = true;
	public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
}

public class MonoBehaviour : Object
{
	public bool enabled = true;
}

public static class SystemInfo
{
	public static bool supportsImageEffects = true;
}

public class Shader : Object
{
	public string name;
	public bool isSupported = true;

	// Among the .shader files of the build.
	public static Shader Find(string name) =>
		Array.Exists(Directory.GetFiles(AppContext.BaseDirectory, "*.shader", SearchOption.AllDirectories), file => File.ReadAllText(file).Contains($"Shader \"{name}\"")) ? new Shader { name = name } : null;
}

public class Material : Object
{
	public Shader shader;

	public Material(Shader shader) => this.shader = shader;
}

// What Blit was given.
public class RenderTexture : Object
{
	public RenderTexture source;
	public Material material;
}

public static class Graphics
{
	/// <summary>
	/// Only records the source and material on dest, unlike Unity, which renders source into dest
	/// through the material.
	/// </summary>
	public static void Blit(RenderTexture source, RenderTexture dest, Material mat = null) => (dest.source, dest.material) = (source, mat);
}
