/*
 * Tests weapon against the stub engine: each test builds a gun with Start, may set its public
 * fields directly, presses R for a single Update, then reads the ammo Text or the weapon's fields.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Drives weapon as Unity does: a scene with a Text tagged "AmmoText", Start, then R down and Update.
public class WeaponTests {
	/// <summary>
	/// xUnit builds a new instance per test, so each test gets a fresh tagged Text, and the stub's
	/// tag lookup returns the newest one.
	/// </summary>
	Text ammoText = new GameObject("AmmoText") { tag = "AmmoText" }.AddComponent<Text>();

	weapon Start(string name) {
		GameObject gun = new GameObject(name);
		weapon wep = gun.AddComponent<weapon>();
		gun.SendMessage("Start");
		return wep;
	}

	void PressR(weapon wep) {
		Input.keysDown.Add(KeyCode.R);
		wep.gameObject.SendMessage("Update");
		// keysDown is static, so the key is cleared to keep it from staying down into later frames
		// or tests.
		Input.keysDown.Clear();
	}

	[Theory]
	[InlineData("AK47", "30 / 60", 30)]
	[InlineData("M4A1", "20 / 40", 35)]
	public void StartFillsTheGun(string name, string shown, int damage) {
		weapon wep = Start(name);
		Assert.Equal(shown, ammoText.text);
		Assert.Equal(damage, wep.damage);
	}

	[Theory]
	[InlineData(12, 60, "30 / 42")]
	[InlineData(25, 10, "30 / 5")]
	[InlineData(5, 10, "15 / 0")]
	public void ReloadMovesRoundsFromReserve(int mag, int reserve, string shown) {
		weapon wep = Start("AK47");
		wep.magLeft = mag;
		wep.ammoLeft = reserve;
		PressR(wep);
		Assert.Equal(shown, ammoText.text);
	}

	[Fact]
	public void ReloadMovesNothingWhenMagazineFullOrReserveEmpty() {
		weapon wep = Start("AK47");
		PressR(wep);
		Assert.Equal((30, 60), (wep.magLeft, wep.ammoLeft));
		wep.magLeft = 5;
		wep.ammoLeft = 0;
		PressR(wep);
		Assert.Equal((5, 0), (wep.magLeft, wep.ammoLeft));
	}

	[Fact]
	public void FullGunsRestoresStartingAmmo() {
		weapon wep = Start("AK47");
		wep.magLeft = 12;
		PressR(wep);
		wep.fullGuns();
		Assert.Equal("30 / 60", ammoText.text);
	}

	[Fact]
	public void ReloadRoutineWaitsTwoSeconds() {
		// The iterator is stepped by hand, not through StartCoroutine, so no real delay runs.
		IEnumerator routine = Start("AK47").ReloadRoutine();
		Assert.True(routine.MoveNext());
		Assert.Equal(2f, ((WaitForSeconds)routine.Current).seconds);
		Assert.False(routine.MoveNext());
	}
}
