/*
 * Resets the parent slime's jump count while this trigger touches layer 28 or 31. Resets are
 * spaced by a timer that grows at 0.1 per second, so the default 0.05 delay means half a second
 * between resets.
 */
using UnityEngine;
using System.Collections;

public class
	Jump_Check_Cntr : MonoBehaviour {

	private
	Slime_Cntr
		SC;

	public
	float
		Jump_Reset_delay = 0.05F;

	[HideInInspector]
	public
	float
		Jump_Reset_Time;

	private
	GameObject
		Shadow;

	private
	ArrayList
		arr = new ArrayList();

	void
		Awake(
		)
	{

	}

	void
		Start(
		)
	{
		// Stops this trigger from colliding with the parent's own box.
		Physics2D.IgnoreCollision(GetComponent<BoxCollider2D>(), transform.parent.GetComponent<BoxCollider2D>());
		Shadow = transform.parent.FindChild("Shadow").gameObject;
		SC = transform.parent.GetComponent<Slime_Cntr>();
	}

	void
		Update(
		)
	{

		Jump_Reset_Time += (0.1F * Time.deltaTime);
	}

	void
		OnTriggerStay2D(
			Collider2D
			col
		)
	{
		if( Jump_Reset_Time > Jump_Reset_delay)
		{
		if( (col.gameObject.layer == 28) ||
			(col.gameObject.layer == 31)
		)
		{
			SC.Jump_Count = 0;
			Jump_Reset_Time = 0;
		}
		}

	}

	void
		OnTriggerExit2D(
			Collider2D
			col
		)
	{
	}
	
}
