/*
 * Declares Floater's public settings and the private values its methods use.
 */
using UnityEngine;

public partial class Floater {
	public float waterLevel, dragCoefficient, buoyancyScale;
	public Transform[] pontoons;
	public Vector3 centerOfMassOffset;
	float totalVolume, uwVolume;
	Vector3 centerOfBuoyancy;
	bool submerged;
}
