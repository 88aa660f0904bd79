using System;
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
	/// <summary>
	/// Gets the projectile script and the world position of the collision.
	/// </summary>
	public delegate void FireProjectileCollisionDelegate(FireProjectileScript script, Vector3 pos);
	
	public interface ICollisionHandler
	{
		void HandleCollision(GameObject obj, Collision c);
	}
	
	/// <summary>
	/// Gets the swarm script and the meteor object that collided.
	/// </summary>
	public delegate void MeteorSwarmCollisionDelegate(MeteorSwarmScript script, GameObject meteor);

	#region Utility structures


	/// <summary>
	///  Just a range for UI purposes
	/// </summary>
	[System.Serializable]
	public struct RangeOfIntegers
	{
		/// <summary>
		/// Nothing enforces Minimum &lt;= Maximum, so keep that order when setting values.
		/// </summary>
		public int Minimum;
		public int Maximum;
	}

	/// <summary>
	///  Just a range for UI purposes
	/// </summary>
	[System.Serializable]
	public struct RangeOfFloats
	{
		public float Minimum;
		public float Maximum;
	}

	#endregion Utility structures
}
