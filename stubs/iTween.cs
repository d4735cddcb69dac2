// Replaces the iTween plug-in: RotateTo, the one call that the scripts make, turns the object on the
// stand-in engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween {
	// from its rotation to those Euler angles over that many seconds
	public static void RotateTo(GameObject target, Vector3 rotation, float time) {
		target.GetComponent<MonoBehaviour>().StartCoroutine(Girar(target.transform, target.transform.rotation, Quaternion.Euler(rotation.x, rotation.y, rotation.z), time));
	}

	static IEnumerator Girar(Transform alvo, Quaternion de, Quaternion para, float tempo) {
		for (float passado = 0; passado < tempo; ) {
			yield return null;
			passado += Time.deltaTime;
			float k = Math.Min(passado / tempo, 1);
			alvo.rotation = new Quaternion(de.x + (para.x - de.x) * k, de.y + (para.y - de.y) * k, de.z + (para.z - de.z) * k, de.w + (para.w - de.w) * k);
		}
	}
}
