// Plays the engine's part: builds the scene from the project's classes, passes the UI's values
// (COLOUR1 COLOUR2 TIMESCALE), clicks, runs frames and prints what the scripts did.
using System;
using UnityEngine;

Camera.main = new GameObject().AddComponent<Camera>();
GameObject particle = new GameObject();
particle.AddComponent<ParticleSystem>();
ParticlePosition held = particle.AddComponent<ParticlePosition>();
Transform plane = new GameObject().transform;
GameObject scene = new GameObject();
// Action updates after Action2, so the particle ends each click with Action's colour.
scene.AddComponent<Action2>().particle = particle;
Action action = scene.AddComponent<Action>();
action.particle = particle;
onClickHalo halo = scene.AddComponent<onClickHalo>();
halo.plane = plane;
halo.timeSet = 0.1f;
scene.AddComponent<TimeSetting>();

scene.SendMessage("setColor1", args[0]);
scene.SendMessage("setColor3", args[0]);
scene.SendMessage("setColor2", args[1]);
scene.SendMessage("setColor4", args[1]);
scene.SendMessage("SetCheckBoxValueTime", args[2]);
scene.SendMessage("Start");

Input.mousePosition = new Vector3(3, 4, 0);
float largest = 0;
for (int clicks = 0, frame = 1; clicks < 2 || plane.active; frame++) {
	Time.time += 0.02f * Time.timeScale;
	// The second click waits until the halo has hidden and the colour blend has reached its target.
	Input.mouseButton0Down = !plane.active && (clicks == 0 || Time.time > 5);
	scene.SendMessage("FixedUpdate");
	scene.SendMessage("Update");
	if (Input.mouseButton0Down)
		Console.WriteLine($"click {++clicks}: number {action.number}, startColor {held.particleSystem.startColor}, ParticlePosition holds {held.colorChooser}, halo at {plane.position}");
	largest = Math.Max(largest, plane.localScale.x);
	if (largest > 0 && !plane.active) {
		Console.WriteLine($"halo grew to scale {largest} and hid at {Time.time} s, frame {frame}");
		largest = 0;
	}
}
Console.WriteLine($"Time.timeScale {Time.timeScale}");
