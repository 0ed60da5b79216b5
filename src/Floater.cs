/*
 * Applies buoyancy and drag to a rigidbody carried by spherical pontoons on a flat water plane at
 * height waterLevel. Each physics step sums every pontoon's submerged cap volume and pushes up
 * with water density times that volume against gravity, at the volume-weighted center. Drag force
 * and torque grow with the summed area value and squared speed.
 */
using UnityEngine;

public partial class Floater: MonoBehaviour {
	void Reset() {
		waterLevel = 0f;
		dragCoefficient = 0.1f;
		buoyancyScale = 1f;
	}
	
	void Start() {
		totalVolume = 0f;
		foreach(Transform pontoon in pontoons) {
			float r = 0.5f * pontoon.lossyScale.x;
			totalVolume +=  1f/6f * Mathf.PI * (2f*r)*(2f*r)*(2f*r);
		}
		rigidbody.centerOfMass += centerOfMassOffset;
		submerged = false;
	}
	
	// this part of the script calculates the volume of submerged spheres
	
	void FixedUpdate() {
		float r;
		float v;
		float a;
		Vector3 c;
		float totalArea = 0f;
		int submergedCount = 0;
		centerOfBuoyancy = Vector3.zero;
		uwVolume = 0f;
		foreach(Transform pontoon in pontoons) {
			r = 0.5f * pontoon.lossyScale.x; // radius
			sphereVolumeInfo(pontoon.position, r, out v, out a, out c);
			
			if( v > 0f ) {
				submergedCount++;
				uwVolume += v;
				totalArea += a;
				centerOfBuoyancy += c * v;
			}
		}
		if( submergedCount > 0 ) {
			// Dividing only when a pontoon is submerged keeps a zero uwVolume out of the
			// denominator.
			centerOfBuoyancy /= uwVolume;
			submerged = true;
		}
		else 
			submerged = false;
		float density = 998.2f; // density of water in kg/m^3
		Vector3 F = buoyancyScale * density * uwVolume * -Physics.gravity;
		rigidbody.AddForceAtPosition( F, centerOfBuoyancy );
		float c2 = 0.5f * density * totalArea * dragCoefficient;
		float velocity;
		velocity = rigidbody.velocity.magnitude;
		F = -rigidbody.velocity;
		F.Normalize();
		F *= velocity * velocity * c2;
		rigidbody.AddForce( F );
		velocity = rigidbody.angularVelocity.magnitude;
		F = -rigidbody.angularVelocity;
		F.Normalize();
		F *= velocity * velocity * c2;
		rigidbody.AddTorque( F );
	}
		
	void sphereVolumeInfo( Vector3 center, float r, out float volume, out float surfaceArea, out Vector3 buoyancyCenter ) {
		float d = center.y - waterLevel;
		// h is the submerged depth, clamped to 0..2r: a sphere of r 0.5 centered at the surface
		// gets h 0.5.
		float h = Mathf.Clamp(-(d-r), 0f, 2f*r);
		float h2 = h*h;
		float h3 = h2*h;
		// Spherical cap volume: r 0.5, h 0.5 gives π(0.125 − 0.0417) ≈ 0.262, half the sphere.
		volume = Mathf.PI * ( r*h2 - h3/3f );
		surfaceArea = volume * 3f / r;
		buoyancyCenter.x = center.x;
		buoyancyCenter.y = center.y - r + h/2f;
		buoyancyCenter.z = center.z;
	}
	
	public bool isSubmerged() {
		return submerged;
	}
}
