/*
 * Recomputes the locked or unlocked state of entries in three lists on a shared mask object
 * (IndexExp_Filmy, IndexExp_Inne and IndexExp_Gry), one recompute per request. A request is made
 * by setting the update flag; the next Update call runs UpdateLock once and clears the flag. Each
 * rule in UpdateLock reads the alpha of one or two prerequisite entries' IndexColor and writes the
 * Lock of one target entry, sometimes across lists. An entry is unlocked only when a prerequisite
 * alpha is exactly 1. Filmy[0] and Gry[0] are only read, never written.
 */
using UnityEngine;

public class LockElement : MonoBehaviour {
	/// <summary>
	/// Must be assigned before a recompute is requested. Filmy needs at least 10 entries, Inne at
	/// least 5 and Gry at least 11, since the rules index up to 9, 4 and 10.
	/// </summary>
	public ElemetyMask em;
	/// <summary>
	/// One-shot request flag, set from the Inspector or another script.
	/// </summary>
	public bool update;

	/// <summary>
	/// Scratch indices reset before each rule: UpMovie is the prerequisite and IdLock is the
	/// target. They carry nothing between calls.
	/// </summary>
	private int UpMovie;
	private int IdLock;
	// Update is called once per frame
	private void Update () 
	{
		if (update) 
		{
			UpdateLock ();
			// Cleared after running, so the recompute happens once per request rather than every
			// frame.
			update = false;
		}
	}

	private void UpdateLock()
	{	
		//Fimy
		//FilmCloseUp
		UpMovie = 0;
		IdLock = 1;
		// Equality is exact. For example, Filmy[0] with alpha 1 unlocks Filmy[1], while alpha 0.99
		// or 0 locks it. The next rule reads the same Filmy[0] to gate Filmy[2].
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film1
		UpMovie = 0;
		IdLock = 2;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film2
		UpMovie = 2;
		IdLock = 3;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film3
		UpMovie = 2;
		IdLock = 4;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film4
		UpMovie = 3;
		IdLock = 5;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film6
		UpMovie = 5;
		IdLock = 7;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film5
		UpMovie = 4;
		IdLock = 6;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film7
		UpMovie = 6;
		IdLock = 8;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Film8
		UpMovie = 8;
		IdLock = 9;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Filmy [IdLock].Lock = false;
		} else {
			em.IndexExp_Filmy [IdLock].Lock = true;
		}
		//Inne
		//Pingwiny 
		UpMovie = 4;
		IdLock = 0;
		// Inne entries take their prerequisites from the other lists. Here Filmy[4] gates Inne[0],
		// the same entry that gates Filmy[6].
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Inne [IdLock].Lock = false;
		} else {
			em.IndexExp_Inne [IdLock].Lock = true;
		}
		//CarTales
		UpMovie = 999;
		IdLock = 1;
		// Either Filmy[4] or Gry[3] being opaque unlocks Inne[1]. It stays locked only when
		// neither alpha equals 1.
		if (em.IndexExp_Filmy [4].IndexColor.a == 1f || em.IndexExp_Gry [3].IndexColor.a == 1f) {
			em.IndexExp_Inne [IdLock].Lock = false;
		} else {
			em.IndexExp_Inne [IdLock].Lock = true;
		}
		//Tristan
		UpMovie = 6;
		IdLock = 2;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Inne [IdLock].Lock = false;
		} else {
			em.IndexExp_Inne [IdLock].Lock = true;
		}
		//Taydenn
		UpMovie = 8;
		IdLock = 3;
		if (em.IndexExp_Filmy [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Inne [IdLock].Lock = false;
		} else {
			em.IndexExp_Inne [IdLock].Lock = true;
		}
		//Vision
		UpMovie = 7;
		IdLock = 4;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Inne [IdLock].Lock = false;
		} else {
			em.IndexExp_Inne [IdLock].Lock = true;
		}
		//Game
		//Intro
		UpMovie = 0;
		IdLock = 1;
		// Gry[0] gates Gry[1]. Later rules make Gry[6] the prerequisite of Gry[7], Gry[8] and
		// Inne[2].
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//Tutorial
		UpMovie = 0;
		IdLock = 2;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = true;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//Game
		UpMovie = 2;
		IdLock = 4;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = true;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//Game curve
		UpMovie = 4;
		IdLock = 5;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = true;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//CarExp
		UpMovie = 1;
		IdLock = 3;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//ShipMain
		UpMovie = 3;
		IdLock = 6;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//ShipMainSteak
		UpMovie = 6;
		IdLock = 7;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//Memory
		UpMovie = 6;
		IdLock = 8;
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		} 
		//TV
		UpMovie = 999;
		IdLock = 9;
		// Uses literal indices rather than UpMovie. Gry[9] unlocks if either Gry[7] or Gry[8] has
		// alpha 1.
		if (em.IndexExp_Gry [7].IndexColor.a == 1f || em.IndexExp_Gry [8].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
		//Love
		UpMovie = 9;
		IdLock = 10;
		// Gry[10] depends on Gry[9]'s alpha, not on the Lock just written to Gry[9] above.
		if (em.IndexExp_Gry [UpMovie].IndexColor.a == 1f) {
			em.IndexExp_Gry [IdLock].Lock = false;
		} else {
			em.IndexExp_Gry [IdLock].Lock = true;
		}
	}
}
