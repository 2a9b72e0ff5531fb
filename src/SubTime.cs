/*
 * Runs the level's whole spawn timetable as one coroutine by switching pre-placed objects on and
 * off. After a 60 s opening stage it repeats a fixed cycle: a 5 s pause with garbage collection
 * and asset unloading, ITEM shown for 10 s, another 5 s gap, then a wave set kept active for 150
 * s. Waves grow by adding objects, switch to a different set at the fifth wave, and the last set
 * is left running for good.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class SubTime : MonoBehaviour
{
	/// <summary>
	/// Every field must be assigned in the Inspector; a null one throws when it is reached and
	/// stops the rest of the timetable.
	/// </summary>
	public GameObject left;
	public GameObject right;
	public GameObject leftS;
	public GameObject rightS;
	public GameObject MidL;
	public GameObject MidR;
	public GameObject MidL01;
	public GameObject MidR02;
	public GameObject Line;
	public GameObject BossL;
	public GameObject BossR;
	public GameObject LEFTH;
	public GameObject RUGHTH;
	public GameObject LEFTMIDHI;
	public GameObject RIGHTMIDHI;
	public GameObject LEFTHH;
	public GameObject RUGHTHH;
	public GameObject BossL_H;
	public GameObject BossR_H;
	public GameObject ITEM;
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so deactivating or destroying this object
	/// halts the schedule; WaitForSeconds counts scaled time, so setting timeScale to zero pauses
	/// it too.
	/// </summary>
	private IEnumerator Start()
	{
		yield return new WaitForSeconds(60f);
		MidL.SetActive(true);
		MidR.SetActive(true);
		yield return new WaitForSeconds(60f);
		// This script only ever switches leftS and rightS off, at 120 s, and never on.
		leftS.SetActive(false);
		rightS.SetActive(false);
		MidL.SetActive(false);
		MidR.SetActive(false);
		yield return new WaitForSeconds(5f);
		// Runs just after the wave objects are switched off, so the collection and unloading fall
		// in the gap between waves.
		GC.Collect();
		Resources.UnloadUnusedAssets();
		// ITEM is visible for 10 s between waves, here from 125 s to 135 s.
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		// First wave at 140 s (60+60+5+10+5); each later cycle adds 170 s (5+10+5+150).
		left.SetActive(true);
		right.SetActive(true);
		MidL.SetActive(true);
		MidR.SetActive(true);
		MidL01.SetActive(true);
		MidR02.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		MidL.SetActive(false);
		MidR.SetActive(false);
		MidL01.SetActive(false);
		MidR02.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		left.SetActive(true);
		right.SetActive(true);
		MidL.SetActive(true);
		MidR.SetActive(true);
		MidL01.SetActive(true);
		MidR02.SetActive(true);
		// Second wave at 310 s adds Line.
		Line.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		MidL.SetActive(false);
		MidR.SetActive(false);
		MidL01.SetActive(false);
		MidR02.SetActive(false);
		Line.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		left.SetActive(true);
		right.SetActive(true);
		MidL.SetActive(true);
		MidR.SetActive(true);
		MidL01.SetActive(true);
		MidR02.SetActive(true);
		Line.SetActive(true);
		// Third wave at 480 s adds LEFTH and RUGHTH.
		LEFTH.SetActive(true);
		RUGHTH.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		MidL.SetActive(false);
		MidR.SetActive(false);
		MidL01.SetActive(false);
		MidR02.SetActive(false);
		Line.SetActive(false);
		LEFTH.SetActive(false);
		RUGHTH.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		left.SetActive(true);
		right.SetActive(true);
		MidL.SetActive(true);
		MidR.SetActive(true);
		MidL01.SetActive(true);
		MidR02.SetActive(true);
		Line.SetActive(true);
		LEFTH.SetActive(true);
		RUGHTH.SetActive(true);
		// Fourth wave at 650 s adds BossL and BossR and lasts until 800 s.
		BossL.SetActive(true);
		BossR.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		MidL.SetActive(false);
		MidR.SetActive(false);
		MidL01.SetActive(false);
		MidR02.SetActive(false);
		Line.SetActive(false);
		LEFTH.SetActive(false);
		RUGHTH.SetActive(false);
		BossL.SetActive(false);
		BossR.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		// Fifth wave at 820 s drops MidL, MidR, MidL01, MidR02, Line, LEFTH, RUGHTH, BossL and
		// BossR and uses LEFTMIDHI, RIGHTMIDHI, LEFTHH and RUGHTHH instead.
		left.SetActive(true);
		right.SetActive(true);
		LEFTMIDHI.SetActive(true);
		RIGHTMIDHI.SetActive(true);
		LEFTHH.SetActive(true);
		RUGHTHH.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		LEFTMIDHI.SetActive(false);
		RIGHTMIDHI.SetActive(false);
		LEFTHH.SetActive(false);
		RUGHTHH.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		left.SetActive(true);
		right.SetActive(true);
		LEFTMIDHI.SetActive(true);
		RIGHTMIDHI.SetActive(true);
		LEFTHH.SetActive(true);
		RUGHTHH.SetActive(true);
		// Sixth wave at 990 s adds BossL_H alone.
		BossL_H.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		LEFTMIDHI.SetActive(false);
		RIGHTMIDHI.SetActive(false);
		LEFTHH.SetActive(false);
		RUGHTHH.SetActive(false);
		BossL_H.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		left.SetActive(true);
		right.SetActive(true);
		LEFTMIDHI.SetActive(true);
		RIGHTMIDHI.SetActive(true);
		LEFTHH.SetActive(true);
		RUGHTHH.SetActive(true);
		BossL_H.SetActive(true);
		// Seventh wave at 1160 s adds BossR_H.
		BossR_H.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		LEFTMIDHI.SetActive(false);
		RIGHTMIDHI.SetActive(false);
		LEFTHH.SetActive(false);
		RUGHTHH.SetActive(false);
		BossL_H.SetActive(false);
		BossR_H.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		// Eighth wave at 1330 s repeats the seventh wave's set unchanged.
		left.SetActive(true);
		right.SetActive(true);
		LEFTMIDHI.SetActive(true);
		RIGHTMIDHI.SetActive(true);
		LEFTHH.SetActive(true);
		RUGHTHH.SetActive(true);
		BossL_H.SetActive(true);
		BossR_H.SetActive(true);
		yield return new WaitForSeconds(150f);
		left.SetActive(false);
		right.SetActive(false);
		LEFTMIDHI.SetActive(false);
		RIGHTMIDHI.SetActive(false);
		LEFTHH.SetActive(false);
		RUGHTHH.SetActive(false);
		BossL_H.SetActive(false);
		BossR_H.SetActive(false);
		yield return new WaitForSeconds(5f);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		ITEM.SetActive(true);
		yield return new WaitForSeconds(10f);
		ITEM.SetActive(false);
		yield return new WaitForSeconds(5f);
		// Final set is switched on at 1500 s and is never switched off.
		left.SetActive(true);
		right.SetActive(true);
		LEFTMIDHI.SetActive(true);
		RIGHTMIDHI.SetActive(true);
		LEFTHH.SetActive(true);
		RUGHTHH.SetActive(true);
		BossL_H.SetActive(true);
		BossR_H.SetActive(true);
		// Yields a single frame and then ends, so the coroutine finishes with these objects still
		// active.
		yield return null;
	}
}
