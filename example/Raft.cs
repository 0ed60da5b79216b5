#:project ../src/Floater.csproj
using UnityEngine;

// The engine's part: a raft on two pontoons, lowered through the water a step at a time.
var left = new Transform { lossyScale = new Vector3(1f, 1f, 1f) };
var right = new Transform { lossyScale = new Vector3(1f, 1f, 1f) };
var raft = new Floater { rigidbody = new Rigidbody(), pontoons = new[] { left, right } };
raft.SendMessage("Reset");
raft.SendMessage("Start");
for (float y = 1f; y >= -1f; y -= 0.5f) {
	left.position = new Vector3(-1f, y, 0f);
	right.position = new Vector3(1f, y + 0.5f, 0f);
	raft.rigidbody.force = Vector3.zero;
	raft.SendMessage("FixedUpdate");
	System.Console.WriteLine($"height {y,5:F2}  submerged {raft.isSubmerged(),-5}  lift {raft.rigidbody.force.y,7:F1} N  at x {raft.rigidbody.forcePosition.x,5:F2}");
}
