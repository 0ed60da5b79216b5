/*
 * Builds one floater per test with unit pontoons spaced along x, runs one physics step through
 * SendMessage, and checks lift and its point, drag against motion and spin, and no force above
 * water.
 */
using UnityEngine;
using Xunit;

public class FloaterTests {
	static Floater Step(Vector3 motion, params float[] heights) {
		var floater = new Floater { centerOfMassOffset = new Vector3(0f, -1f, 0f), pontoons = new Transform[heights.Length] };
		// Spin is twice the motion so drag tests can compare torque with force.
		floater.rigidbody = new Rigidbody { velocity = motion, angularVelocity = 2f * motion };
		for (int i = 0; i < heights.Length; i++)
			floater.pontoons[i] = new Transform { position = new Vector3(i, heights[i], 0f), lossyScale = new Vector3(1f, 1f, 1f) };
		floater.SendMessage("Reset");
		floater.SendMessage("Start");
		floater.SendMessage("FixedUpdate");
		return floater;
	}

	[Fact]
	public void LiftsByDisplacedWaterAtItsCentre() {
		// One pontoon sits at the surface, the other two units below.
		var floater = Step(Vector3.zero, 0f, -2f);
		var body = floater.rigidbody;
		Assert.True(floater.isSubmerged());
		Assert.Equal(998.2f * Mathf.PI / 4f * 9.81f, body.force.y, 0.5f);
		Assert.Equal(2f / 3f, body.forcePosition.x, 0.001f);
		Assert.Equal(-17f / 12f, body.forcePosition.y, 0.001f);
		Assert.Equal(-1f, body.centerOfMass.y);
	}

	[Fact]
	public void DragsAgainstMotionAndSpin() {
		var body = Step(new Vector3(3f, 0f, 0f), -2f).rigidbody;
		Assert.Equal(-9f * 0.5f * 998.2f * Mathf.PI * 0.1f, body.force.x, 0.01f);
		// With spin 6 against speed 3, drag that grows with the square gives four times the force.
		Assert.Equal(4f * body.force.x, body.torque.x, 0.01f);
	}

	[Fact]
	public void AboveWaterGivesNoForce() {
		var floater = Step(new Vector3(3f, 0f, 0f), 0.5f, 1f);
		Assert.False(floater.isSubmerged());
		Assert.Equal(0f, floater.rigidbody.force.magnitude);
	}
}
