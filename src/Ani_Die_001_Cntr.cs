/*
 * Plays the sprite frames on this object's SpriteRenderer once per frame, stepping one frame each
 * time the delay passes, then hides the renderer; AnimationShowOneTime restarts it from frame
 * zero.
 */
using UnityEngine;

public class Ani_Die_001_Cntr : MonoBehaviour {

	[HideInInspector]
	public Sprite[] AnimationSprites;
	public float Animation_Delay;
	
	[HideInInspector]
	float Animation_Time;
	[HideInInspector]
	public int Animation_Count;
	
	// Use this for initialization
	void Start ()
	{
		AnimationOnOff( true );
	}
	
	// Update is called once per frame
	void Update ()
	{
		Animation();
	}
	
	public void Animation()
	{
		// The timer runs at a tenth of real time, so a delay of 0.05 waits about 0.5 seconds.
		Animation_Time += 0.1f * Time.deltaTime;

		if ( Animation_Time > Animation_Delay )
		{
			GetComponent<SpriteRenderer>().sprite = AnimationSprites[ Animation_Count ];
			Animation_Time = 0f;

			// On the last frame the index stays put and the renderer is hidden.
			if ( Animation_Count + 1 < AnimationSprites.Length )
			{
				Animation_Count += 1;
			}
		
			else
			{
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}

	public void AnimationShowOneTime()
	{
		Animation_Count = 0;
		AnimationOnOff( true );
	}

	public void AnimationOnOff( bool Flag )
	{
		GetComponent<SpriteRenderer>().enabled = Flag;
	}
}
