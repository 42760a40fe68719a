/*
 * Holds float hp, atk, def and force, an int atkDist and a WarriorType.
 */
using UnityEngine;

namespace TinyWar
{
	public struct TestData
	{
		public float hp;
		public float atk;
		public int atkDist;
		public float def;
		public float force;
		public WarriorType type;
	}
}
