/*
 * Each test puts one script on a fresh GameObject, optionally after a Renderer, plays frames of
 * 1/60 s and then checks the transform, the _AllPower float, Engine.scene or
 * Application.targetFrameRate. Engine.scene, the scheduled actions and Time.time are static, so
 * objects from earlier tests stay in the scene and keep receiving frames. Time.time also keeps
 * growing across tests.
 */
using UnityEngine;
using Xunit;
using Numerics = System.Numerics;

// One class: the tests share the engine's scene, so they run in turn.
public class ScriptTests {
	static void Play(float seconds) {
		// The count rounds up, so Play(0.01f) plays one frame and Play(1) plays 60.
		for (int i = 0; i < seconds * 60; i++) Engine.PlayFrame(1 / 60f);
	}

	static T Add<T>(bool withRenderer = false) where T : Component, new() {
		GameObject gameObject = new GameObject(typeof(T).Name);
		// The Renderer comes first so that it already exists when AddComponent sends the script's
		// Awake.
		if (withRenderer) gameObject.AddComponent<Renderer>();
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// A name that was never set reads as 0.
	/// </summary>
	static float AllPower(Component script) => script.renderer.material.GetFloat("_AllPower");

	/// <summary>
	/// This rotates a local axis by the object's rotation to show where that axis now points in
	/// world space.
	/// </summary>
	static Numerics.Vector3 Turned(Component script, float x, float y, float z) => Numerics.Vector3.Transform(new(x, y, z), script.transform.rotation);

	[Fact]
	public void FpsAsksForSixtyFrames() {
		Add<Fps>();
		Play(0.01f);
		Assert.Equal(60, Application.targetFrameRate);
	}

	[Fact]
	public void FaderFallsByStartStrTimesSpeed() {
		SM_TransRimShaderFader fader = Add<SM_TransRimShaderFader>(true);
		Play(0.25f);
		// This plays 15 frames, and 2 − 0.25 × 2 × 3 gives an expected 0.5, checked to two
		// decimals.
		Assert.Equal(2 - 0.25f * 2 * 3, AllPower(fader), 2);
	}

	[Fact]
	public void InOutRampsHoldsAndFalls() {
		SM_TransRimShaderInOut inOut = Add<SM_TransRimShaderInOut>(true);
		inOut.str = 2;
		// With str set to 2, the expected values are 1 at 0.5 s, 2 at 1.5 s and 1.5 at 2.5 s.
		Play(0.5f);
		Assert.Equal(1, AllPower(inOut), 2);
		Play(1);
		Assert.Equal(2, AllPower(inOut), 2);
		Play(1);
		Assert.Equal(1.5f, AllPower(inOut), 2);
	}

	[Fact]
	public void IrisatorRisesPastTopThenTurnsDown() {
		SM_TransRimShaderIrisator irisator = Add<SM_TransRimShaderIrisator>(true);
		Play(0.01f);
		Assert.Equal(1, AllPower(irisator), 1);
		Play(1.5f);
		Assert.Equal(1.5f, AllPower(irisator), 1);
	}

	[Fact]
	public void DestroyThisTimedGoesAfterDestroyTime() {
		GameObject gameObject = Add<SM_destroyThisTimed>().gameObject;
		Play(4.9f);
		Assert.Contains(gameObject, Engine.scene);
		Play(0.2f);
		Assert.DoesNotContain(gameObject, Engine.scene);
	}

	[Fact]
	public void MoveThisMovesAlongOwnOrWorldAxes() {
		SM_moveThis local = Add<SM_moveThis>(), world = Add<SM_moveThis>();
		world.local = false;
		// A 90° turn about X maps y onto z, so a Self-space move along y lands on z while a
		// World-space one stays on y.
		local.transform.Rotate(90, 0, 0);
		world.transform.Rotate(90, 0, 0);
		Play(1);
		Assert.Equal(1, local.transform.position.z, 2);
		Assert.Equal(1, world.transform.position.y, 2);
	}

	[Fact]
	public void RandomRotationStaysWithinMax() {
		for (int i = 0; i < 20; i++) {
			SM_randomRotation script = Add<SM_randomRotation>();
			script.rotationMaxY = 30;
			Play(0.01f);
			Assert.Equal(1, Turned(script, 0, 1, 0).Y, 3);
			// Y staying at 1 means any turn is only about Y, and z above 0.866, which is cos 30°,
			// keeps that turn under 30°.
			Assert.True(Turned(script, 0, 0, 1).Z > 0.866f);
		}
	}

	[Fact]
	public void RandomScaleIsOneFactorWithinRange() {
		for (int i = 0; i < 20; i++) {
			Transform transform = Add<SM_randomScale>().transform;
			Play(0.01f);
			Vector3 scale = transform.localScale;
			// One factor is used for all three axes, and it lies in [1, 2].
			Assert.True(scale.x >= 1 && scale.x <= 2 && scale.y == scale.x && scale.z == scale.x);
		}
	}

	[Fact]
	public void RotateThisTurnsUpOntoForwardInOneSecond() {
		SM_rotateThis script = Add<SM_rotateThis>();
		Play(1);
		Assert.Equal(1, Turned(script, 0, 1, 0).Z, 3);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TimedObjectDestructorGoesAfterTimeOut(bool detachChildren) {
		TimedObjectDestructor script = Add<TimedObjectDestructor>();
		script.detachChildren = detachChildren;
		GameObject child = new GameObject("child");
		child.transform.parent = script.transform;
		// Removal must fall between 0.9 s and 1.1 s.
		Play(0.9f);
		Assert.Contains(script.gameObject, Engine.scene);
		Play(0.2f);
		Assert.DoesNotContain(script.gameObject, Engine.scene);
		// Engine.Remove takes along objects still parented to the removed one, so the child
		// survives only if it was detached.
		Assert.Equal(detachChildren, Engine.scene.Contains(child));
	}
}
