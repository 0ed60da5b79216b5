/*
 * Lowers a two-pontoon raft, the right pontoon half a unit above the left, from 1 to -1 in five
 * steps, printing each step's vertical force and the point last given with it.
 */
#:project ../src/Floater.csproj
using UnityEngine;

// The engine's part: a raft lowered through the water.
var body = new Rigidbody();
var left = new Transform { lossyScale = new Vector3(1f, 1f, 1f) };
var right = new Transform { lossyScale = left.lossyScale };
var raft = new Floater { rigidbody = body, pontoons = new[] { left, right } };
raft.SendMessage("Reset");
raft.SendMessage("Start");
for (float y = 1f; y >= -1f; y -= 0.5f) {
	left.position = new Vector3(-1f, y, 0f);
	right.position = new Vector3(1f, y + 0.5f, 0f);
	// Clearing the stub's running sum leaves only this step's force.
	body.force = Vector3.zero;
	raft.SendMessage("FixedUpdate");
	System.Console.WriteLine($"height {y,5:F2}  submerged {raft.isSubmerged(),-5}  lift {body.force.y,7:F1} N  at x {body.forcePosition.x:F2}");
}
