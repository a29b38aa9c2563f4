// Stand-in for the host engine's SDK: effects, models and the vector type the plug-ins use.
using System;
using System.Collections.Generic;

namespace TypeLib.Talmerel.Items
{
	public struct Vector3d
	{
		public double X;
		public double Y;
		public double Z;

		public static Vector3d GetVector(double x, double y, double z)
		{
			return new Vector3d { X = x, Y = y, Z = z };
		}

		public static Vector3d operator +(Vector3d a, Vector3d b) => GetVector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		public static Vector3d operator -(Vector3d a, Vector3d b) => GetVector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		public static Vector3d operator *(Vector3d a, double k) => GetVector(a.X * k, a.Y * k, a.Z * k);

		/// <summary>
		/// A zero vector stays zero.
		/// </summary>
		public static void Normalize(ref Vector3d value, ref Vector3d result)
		{
			double length = Math.Sqrt(value.X * value.X + value.Y * value.Y + value.Z * value.Z);
			result = length == 0 ? value : value * (1 / length);
		}

		public static void Cross(ref Vector3d a, ref Vector3d b, ref Vector3d result)
		{
			result = GetVector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}
	}
}

namespace TypeLib.Talmerel.Effects
{
	public interface IEffectElement
	{
		string Name { get; }
		void RemoveChild(IEffectElement element);
		void RemoveItself();
	}

	public interface IEffectTechnique
	{
		string Name { get; }
		IList<IEffectElement> Elements { get; }
		IEffectElement CreateEmitter(string name);
		IEffectElement CreateAffector(string name);
		void RemoveItself();
	}

	public interface IEffectSystem
	{
		string Name { get; }
		IList<IEffectTechnique> Techniques { get; }
		IEffectTechnique CreateTechnique();
		void Play();
		void Stop();
		void RemoveItself();
	}
}

namespace TypeLib.Talmerel.Models
{
	public interface IModel
	{
		uint GetRamID();
	}

	public interface ISSModelInstance : IDisposable
	{
		string Name { get; }
		uint GPU_ID { get; }
		void SetPosition(double latitude, double longitude, double height);
		void SetOrientation(double heading, double pitch, double roll);
		void SetScale(double x, double y, double z);
	}
}
