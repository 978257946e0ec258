using UnityEngine;
using System.Collections;

/// <summary>
/// An enemy that walks along the ground: Enemy_Class with an upright body. Subclasses that declare
/// their own Awake, Start or Update hide the base's, so they call the Enemy_Common_Ground_*
/// wrappers to run them.
/// </summary>
public class Enemy_Ground : Enemy_Class {

	void Start () {
		// A ground walker is pushed about by hits but never tips over.
		GetComponent<Rigidbody2D>().freezeRotation = true;
	}

	public void Enemy_Common_Ground_Awake () {
		Awake();
	}

	public void Enemy_Common_Ground_Start () {
		Start();
	}

	public void Enemy_Common_Ground_Enable () {
		OnEnable();
	}

	public void Enemy_Common_Ground_Update () {
		Update();
	}
}
