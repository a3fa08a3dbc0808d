// Plays the engine's part: a scene with the ten scripts at their defaults, six seconds at 60 frames a second.
using System;
using UnityEngine;

// Makes a GameObject named after the type and attaches one T; the GameObject constructor already
// gives it a Transform and puts it in Engine.scene, so each call adds one printed object.
T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

Add<Fps>();
// The Renderer goes on after the script, so it is missing when AddComponent sends Awake but
// present by Start, which the first PlayFrame sends.
Add<SM_TransRimShaderFader>().gameObject.AddComponent<Renderer>();
Add<SM_TransRimShaderInOut>().gameObject.AddComponent<Renderer>();
Add<SM_TransRimShaderIrisator>().gameObject.AddComponent<Renderer>();
Add<SM_destroyThisTimed>();
Add<SM_moveThis>();
Add<SM_randomRotation>();
Add<SM_randomScale>();
Add<SM_rotateThis>();
TimedObjectDestructor destructor = Add<TimedObjectDestructor>();
destructor.detachChildren = true;
// Parenting the child means the destructor's removal would take it along, unless detachChildren
// has cleared the link first.
new GameObject("child").transform.parent = destructor.transform;

for (int second = 1; second <= 6; second++) {
	// Each second is 60 frames of 1/60 s, so Time.time is added up from floats and prints as
	// roughly 1.00, 2.00 and so on.
	for (int frame = 0; frame < 60; frame++) Engine.PlayFrame(1 / 60f);
	Console.WriteLine($"time {Time.time:F2} s, targetFrameRate {Application.targetFrameRate}");
	// Objects removed by a scheduled destroy are gone from Engine.scene and stop printing from
	// that second on.
	foreach (GameObject gameObject in Engine.scene) {
		Transform transform = gameObject.transform;
		System.Numerics.Quaternion rotation = transform.rotation;
		Renderer renderer = gameObject.GetComponent<Renderer>();
		// Only the three shader objects carry a Renderer, so only their lines show _AllPower.
		Console.WriteLine($"  {gameObject.name}: position {transform.position}, rotation ({rotation.X:F2}, {rotation.Y:F2}, {rotation.Z:F2}, {rotation.W:F2}), scale {transform.localScale}"
			+ (renderer == null ? "" : $", _AllPower {renderer.material.GetFloat("_AllPower"):F2}"));
	}
}
