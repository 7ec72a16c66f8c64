/*
 * Each test builds GameObjects on the stub engine, sets the static Time and Input, sends methods
 * by name and asserts on component state. The click helper runs both colour scripts the same way
 * and checks that the particle's startColor and the held colour both equal magenta when number is
 * negative, cyan otherwise. The other tests cover time-scale text and the halo's show, grow and
 * hide cycle.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so that its tests, which share the static Time and Input, run one after another.
public class JobTests {
	[Fact]
	public void ClickBlendsTheParticleTowardOneTarget() {
		Click<Action>("setColor3", "setColor4");
		Click<Action2>("setColor1", "setColor2");
	}

	static void Click<T>(string first, string second) where T : Component, new() {
		GameObject particle = new GameObject();
		particle.AddComponent<ParticleSystem>();
		ParticlePosition held = particle.AddComponent<ParticlePosition>();
		GameObject ui = new GameObject();
		// dynamic lets one helper set particle and read number on either script type.
		dynamic script = ui.AddComponent<T>();
		script.particle = particle;
		ui.SendMessage(first, "Purple");
		ui.SendMessage(second, "Cyan");
		ui.SendMessage(second, "Pink");
		Time.time = 6;
		Input.mouseButton0Down = true;
		for (int click = 0; click < 40; click++) {
			ui.SendMessage("Update");
			Color target = script.number < 0 ? Color.magenta : Color.cyan;
			Assert.Equal(target, held.particleSystem.startColor);
			Assert.Equal(target, held.colorChooser);
		}
	}

	[Fact]
	public void TimeTextSetsTheTimeScale() {
		GameObject ui = new GameObject();
		ui.AddComponent<TimeSetting>();
		ui.SendMessage("SetCheckBoxValueTime", "0.5");
		ui.SendMessage("SetCheckBoxValueTime", null);
		// SendMessage invokes with DoNotWrapExceptions, so the FormatException surfaces itself
		// rather than wrapped.
		Assert.Throws<FormatException>(() => ui.SendMessage("SetCheckBoxValueTime", "slow"));
		ui.SendMessage("FixedUpdate");
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void ClickShowsGrowsShrinksAndHidesTheHalo() {
		Camera.main = new GameObject().AddComponent<Camera>();
		Transform plane = new GameObject().transform;
		onClickHalo halo = new GameObject().AddComponent<onClickHalo>();
		halo.plane = plane;
		halo.timeSet = 0.1f;
		halo.gameObject.SendMessage("Start");
		Assert.False(plane.active);
		Time.time = 1;
		Input.mousePosition = new Vector3(3, 4, 0);
		Input.mouseButton0Down = true;
		halo.gameObject.SendMessage("Update");
		// Cleared so that later Updates are not read as further clicks.
		Input.mouseButton0Down = false;
		Assert.True(plane.active);
		// == allows the 1e-5 tolerance.
		Assert.True(plane.position == new Vector3(3, 4, 0));
		Time.time += 0.05f;
		halo.gameObject.SendMessage("Update");
		Assert.Equal(0.05f, plane.localScale.x);
		float largest = 0;
		// The 100-frame cap ends the loop if the halo never hides.
		for (int frame = 0; frame < 100 && plane.active; frame++) {
			Time.time += 0.2f;
			halo.gameObject.SendMessage("Update");
			largest = Math.Max(largest, plane.localScale.x);
		}
		Assert.Equal(1, largest, 0.001f);
		Assert.False(plane.active);
		Assert.False(halo.flag);
		Assert.True(halo.maxSize);
	}
}
