/*
 * Sets up magazine and reserve counts and damage by the object's name, AK47 or M4A1, then refills
 * the magazine from reserve whenever R is pressed. Each change is shown on the Text tagged
 * AmmoText as "magazine / reserve". The C-suffixed fields keep the starting counts, which fullGuns
 * copies back. ReloadRoutine only logs around a two-second wait, so the counts change at once, not
 * after it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class weapon : MonoBehaviour {

	public int ammoLeft;
	public int ammoLeftC;
	public int magLeftC;
	public int magLeft;
	public int damage;
	public Text ammoText;
	public string wepName;   

	public int akMagAmmo = 30;
	public int akWepAmmo = 90;

	public int m4MagAmmo = 20;
	public int m4WepAmmo = 60;

	void Start() {
		wepName = this.name;
		ammoText = GameObject.FindGameObjectWithTag("AmmoText").GetComponent<Text> ();
		checkWeapon ();
	}

	void Update() {
		if(Input.GetKeyDown(KeyCode.R)) {
			reload();
		}
	}

	public void checkWeapon () {
		if (this.name == "AK47") {

			// The reserve excludes the loaded magazine: 90 - 30 leaves 60 in reserve with 30
			// loaded.
			ammoLeft = akWepAmmo - akMagAmmo;
			ammoLeftC = ammoLeft;
			magLeft = akMagAmmo;
			magLeftC = akMagAmmo;
			ammoText.text = magLeft + " / " + ammoLeft;
			damage = 30;
			print ("Current weapon: " + this.name);

		} else if (this.name == "M4A1") {
			ammoLeft = m4WepAmmo - m4MagAmmo;
			ammoLeftC = ammoLeft;
			magLeft = m4MagAmmo;
			magLeftC = m4MagAmmo;
			ammoText.text = magLeft + " / " + ammoLeft;
			damage = 35;
			print ("Current weapon: " + this.name);
		} else {
			print ("Something went wrong.");
		}
	}

	public void reload () {
		if (ammoLeft > 0) {

			StartCoroutine (ReloadRoutine());

			// ReloadRoutine has already started, so a full magazine still runs the wait.
			if (magLeft == magLeftC) {
				print ("Ammo full.");
				return;
			} else if (ammoLeft >= magLeftC) {	/* Normal reload */
				print ("Reload case 1");

				// Only the missing rounds move: a magazine at 12 of 30 with 60 in reserve takes
				// 18, leaving 42.
				ammoLeft -= (magLeftC - magLeft);
				magLeft = magLeftC;
				ammoText.text = magLeft + " / " + ammoLeft;
				print ("You have " + (ammoLeft + magLeftC) + " bullets left for " + this.name);

			} else if (ammoLeft < magLeftC) { 	/* Not normal reload */
				print ("Reload case 2");
				int ammoNeeded;
				int ammoDif;

				ammoNeeded = magLeftC - magLeft;
				// Example: magazine 15 of 20 with 10 in reserve gives ammoNeeded 5 and ammoDif 5,
				// so the reserve drops to 5.
				ammoDif = ammoLeft - ammoNeeded;

				if (ammoDif >= 0) {  		/* Reload remaining ammo */
					print ("Reload case 2A");
					ammoLeft -= ammoNeeded;
					magLeft = magLeftC;
					ammoText.text = magLeft + " / " + ammoLeft;
				} else if (ammoDif < ammoLeft) { 	/* Reload with what's left */
					print ("Reload case 2B");
					magLeft += ammoLeft;
					ammoLeft = 0;
					ammoText.text = magLeft + " / " + ammoLeft;
				}
			}
		} else {
			print ("No ammo!");
		}
	}

	public IEnumerator ReloadRoutine () {
		print ("I was called");
		yield return new WaitForSeconds (2);
		print ("I waited 2 Seconds");
	}

	public void fullGuns () {
		ammoLeft = ammoLeftC;
		magLeft = magLeftC;
		ammoText.text = magLeft + " / " + ammoLeft;
		print ("AMMO PICKUP!!!");
	}
}
