// Stand-in for the Pyro Particles plug-in: empty scripts that its delegates name.
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
	public class FireProjectileScript : MonoBehaviour
	{
	}

	public class MeteorSwarmScript : MonoBehaviour
	{
	}
}
