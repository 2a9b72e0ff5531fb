/*
 * Tracks the selected weapon in a static id: 0 for Bomb, 1 for BIG, 2 for MIssile, 3 for Fireball.
 * Triggers with a pickup tag change the id, and Update then shows only the matching weapon object.
 * Each frame it also refills the static stock of every weapon not selected, so a weapon always
 * starts full when picked.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors; 

public class MPui : MonoBehaviour {

	//무기 id
	public static int WeaponItem;



	public GameObject Bomb;
	public GameObject BIG;
	public GameObject MIssile;
	public GameObject Fireball;


	// Use this for initialization
	void Start () {


		WeaponItem=0;

	}
	
	void Update () {

		Weapon ();

		
		
	}
	/// <summary>
	/// A collider with any other tag leaves the current choice as it is.
	/// </summary>
	void OnTriggerEnter(Collider hit)
	{
		if (hit.tag == "BIG") {

			WeaponItem=1;

		}
		if (hit.tag == "MISA") {
		
			WeaponItem=2;
		}
		if (hit.tag == "FireBoll") {
			
			WeaponItem=3;
		}
	}
	void Weapon()
	{
	
		if (WeaponItem == 0) {
	
			Bomb.SetActive (true);
		
		}else{
	

			// Runs every frame while another weapon is chosen, so the unused stock is held at 6.
			BombPosi.chargeCount=6;
			Bomb.SetActive (false);

		}

		if (WeaponItem == 1) {
			
			BIG.SetActive (true);
			
		}else{
			
			BIG.SetActive (false);

			BIG_BOMBPosi.chargeCount=6;
			
		}

		if (WeaponItem == 2) {
			
			MIssile.SetActive (true);
			
		}else{
			
			MIssile.SetActive (false);

			BombMissile.chargeCount=6;
			
		}

		// An id outside 0 to 3 leaves every weapon object inactive.
		if (WeaponItem == 3) {
			
			Fireball.SetActive (true);
			
		}else{
			
			Fireball.SetActive (false);

			BOmbPosi_Fireball.chargeCount=6;
			
		}
	}
}
