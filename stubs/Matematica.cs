// Stand-in for the Unity engine's maths types (UnityEngine): vectors, quaternions, matrices, Mathf and Random,
// with the members and operators the game's scripts use.
using System;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 zero { get { return new Vector2(0, 0); } }
	public static Vector2 right { get { return new Vector2(1, 0); } }
	public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
	public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	/// <summary>
	/// The comparison is exact, whereas Unity's Vector3 == treats vectors less than 1e-5 apart as
	/// equal, so values that differ only by float rounding test unequal here.
	/// </summary>
	public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
	public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
	public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
	public override int GetHashCode() { return HashCode.Combine(x, y, z); }
	public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	public static float Distance(Vector3 a, Vector3 b) { return (float)Math.Sqrt(Dot(a - b, a - b)); }
	public void Normalize() {
		float m = (float)Math.Sqrt(Dot(this, this));
		this = m > 1e-5f ? this * (1 / m) : zero;
	}
}

public struct Vector4 {
	public float x, y, z, w;
	public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
	public static float Dot(Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
}

public struct Quaternion {
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
	public static Quaternion operator *(Quaternion a, Quaternion b) {
		return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}
	public static Vector3 operator *(Quaternion q, Vector3 v) {
		Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
		return new Vector3(r.x, r.y, r.z);
	}
	public static Quaternion Inverse(Quaternion q) {
		float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
		return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
	}
	/// <summary>Degrees; turns about z, then x, then y.</summary>
	public static Quaternion Euler(float x, float y, float z) { return Eixo(0, 1, 0, y) * Eixo(1, 0, 0, x) * Eixo(0, 0, 1, z); }
	static Quaternion Eixo(float ex, float ey, float ez, float graus) {
		double m = graus * Math.PI / 360;
		float s = (float)Math.Sin(m);
		return new Quaternion(ex * s, ey * s, ez * s, (float)Math.Cos(m));
	}
}

/// <summary>Index [row + 4 * column]; System.Numerics holds the values and inverts.</summary>
public struct Matrix4x4 {
	System.Numerics.Matrix4x4 m;
	public static Matrix4x4 identity { get { return new Matrix4x4 { m = System.Numerics.Matrix4x4.Identity }; } }
	public float this[int i] { get { return m[i % 4, i / 4]; } set { m[i % 4, i / 4] = value; } }
	public Matrix4x4 inverse { get { var r = new Matrix4x4(); System.Numerics.Matrix4x4.Invert(m, out r.m); return r; } }
	public static Vector4 operator *(Matrix4x4 a, Vector4 v) {
		return new Vector4(a.Linha(0, v), a.Linha(1, v), a.Linha(2, v), a.Linha(3, v));
	}
	float Linha(int r, Vector4 v) { return this[r] * v.x + this[r + 4] * v.y + this[r + 8] * v.z + this[r + 12] * v.w; }
	public Vector3 MultiplyPoint(Vector3 p) {
		Vector4 v = this * new Vector4(p.x, p.y, p.z, 1);
		return new Vector3(v.x / v.w, v.y / v.w, v.z / v.w);
	}
	public Vector3 MultiplyVector(Vector3 p) {
		Vector4 v = this * new Vector4(p.x, p.y, p.z, 0);
		return new Vector3(v.x, v.y, v.z);
	}
}

public static class Mathf {
	public static float Sign(float f) { return f >= 0 ? 1 : -1; }
	/// <summary>One frame of a critically damped spring towards target, reaching it in about smoothTime.</summary>
	public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime) {
		// Unity's SmoothDamp also takes a maximum speed and stops at the target rather than
		// passing it; this version has neither, and it uses the exact exponential with the fixed
		// Time.deltaTime.
		double w = 2 / Math.Max(smoothTime, 1e-4), dt = Time.deltaTime, c1 = current - target, c2 = currentVelocity + w * c1;
		double e = Math.Exp(-w * dt);
		currentVelocity = (float)((c2 - w * (c1 + c2 * dt)) * e);
		return (float)(target + (c1 + c2 * dt) * e);
	}
}

public static class Random {
	static System.Random r = new System.Random();
	public static int Range(int min, int max) { return max <= min ? min : r.Next(min, max); }
}
}
