/*
 * Plays one-shot sound effects chosen by a string key, reusing pooled GameObjects that each carry
 * an AudioSource. CallClip starts the IE_CallClip coroutine, which reads the key and an optional
 * volume from the ArrayList. It then pops an object from StackAudioObject, or instantiates the
 * common sound prefab when the stack is empty, assigns the matching inspector clip, activates the
 * object and plays it. After waiting for the clip, or for a case-specific time, it passes the key
 * and object to UncallClip, which deactivates the object and pushes it back for the next request.
 * The stack is the only state shared by overlapping requests, and Main_Bgm is faded only around
 * the level-up sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
/// <summary>
/// Each request runs as its own coroutine on this component, so many sounds can overlap. Coroutines
/// started here stop if this GameObject is deactivated or destroyed. Any object that is still
/// waiting at that moment is then never pushed back onto the stack.
/// </summary>
public class Sound_Manager_Cntr : MonoBehaviour {
	GameObject Stage_Manager;
	/// <summary>
	/// AudioSource taken from the scene object named Main_Bgm. Only the Sound_LevelUp case uses it,
	/// fading its volume down and back up with DOTween.
	/// </summary>
	AudioSource Main_Bgm;

	/// <summary>
	/// Clip slots filled in the inspector. A switch case in IE_CallClip copies one of these into a
	/// pooled AudioSource and reads its length. If a case's slot is left empty, that length read
	/// fails after the object has already been taken from the stack, so the object is never
	/// returned.
	/// </summary>
	public AudioClip Sound_Gun;
	public AudioClip Sound_Turret;
	public AudioClip Sound_DefenceBySword;
	public AudioClip Sound_ShieldPush;
	public AudioClip Sound_SwordHurt;
	public AudioClip Sound_BulletHurt;
	public AudioClip Sound_Shotgun;
	public AudioClip Sound_Bazooka;
	public AudioClip Sound_Missile_Hit;
	public AudioClip Sound_ricochet;
	public AudioClip Sound_Bow;
	public AudioClip Sound_Bow_Hit;
	public AudioClip Sound_Siren;
	public AudioClip Sound_Victory;
	public AudioClip Sound_Defeat;
	public AudioClip Sound_BigSwordAttack;
	public AudioClip Sound_GunSwordAttack;
	public AudioClip Sound_SlimeBotChange;


	/// <summary>
	/// Many ability clips carry an _1 suffix, but the keys that select them in IE_CallClip drop it.
	/// For example, the key Sound_Gunner_Ability plays Sound_Gunner_Ability_1, while
	/// Sound_Icer_Ability below is both the key and the field name.
	/// </summary>
	public AudioClip Sound_Defender_Ability_1;
	public AudioClip Sound_Gunner_Ability_1;
	public AudioClip Sound_Sniper_Ability_1;
	public AudioClip Sound_Turreter_Ability_1;
	public AudioClip Sound_Bomber_Ability_1;
	public AudioClip Sound_Sworder_Ability_1;
	public AudioClip Sound_Sword_Rotate;
	public AudioClip Sound_Shotgunner_Ability_1;
	public AudioClip Sound_AirStriker_Ability_1;
	public AudioClip Sound_Archer_Ability_1;
	public AudioClip Sound_RedArcher_Ability_1;
	public AudioClip Sound_BigSworder_Ability_1;
	public AudioClip Sound_GunSworder_Ability_1;
	public AudioClip Sound_Sickler_Ability_1;
	public AudioClip Sound_Sickler_Rage;
	public AudioClip Sound_Sickle_Rotate ;
	public AudioClip Sound_Axer_Ability_1;
	public AudioClip Sound_Axe ;
	public AudioClip Sound_Axer_Rage;
	public AudioClip Sound_Axer_Rage_First;
	public AudioClip Sound_Wizard_Ability_1;
	public AudioClip Sound_NoMana;
	public AudioClip Sound_NoDot;
	public AudioClip Sound_Wizard_Electricity;
	public AudioClip Sound_Wizard_FirstThunder;

	public AudioClip Sound_Icer_Ability;
	public AudioClip Sound_Ninja_Ability;
	public AudioClip Sound_Hunter_Ability;

	public AudioClip Sound_CoinMonsterDrop;
	public	AudioClip Sound_LevelUp;

	public AudioClip Sound_AirStrike;
	public AudioClip Sound_SlimeHurt;


	public AudioClip Sound_Charging1;
	public AudioClip Sound_Thunder;
	public AudioClip Sound_Water1;
	public AudioClip Sound_SniperShot;

	public AudioClip Sound_HeartBeat;

	public AudioClip Sound_WeaponBreaking;

	public AudioClip Sound_Horn;
	public AudioClip Sound_Click;
	public AudioClip Sound_Drum;

	public AudioClip Sound_Enhance_Failed;
	public AudioClip Sound_Enhance_Success;

	public AudioClip Sound_CrossBow;
	public AudioClip Sound_Arrow_Rotate;

	public AudioClip Sound_RunAway_1;
	public AudioClip Sound_RunAway_2;
	public AudioClip Sound_RunAway_3;
	public AudioClip Sound_ArrowBroken;

	public AudioClip Sound_No_1;
	public AudioClip Sound_No_2;
	public AudioClip Sound_GoGoGo;
	public AudioClip Sound_HereGO;
	public AudioClip Sound_LetsDo;
	public AudioClip Sound_Alright;
	public AudioClip Sound_GotIt;
	public AudioClip Sound_WellStopMe;
	public AudioClip Sound_YouCantStopMeNow;


	public AudioClip Sound_DragonCry;
	public AudioClip Sound_DragonWalk;
	public AudioClip Sound_DragonBreath;
	public AudioClip Sound_IceWall;

	public AudioClip Sound_DotThrow;
	public AudioClip Sound_Dot2Throw;
	public AudioClip Sound_ArrowPortal;

	public AudioClip Sound_DashSword;

	/// <summary>
	/// Inactive sound objects waiting for reuse, last returned first reused. It starts empty. A new
	/// prefab instance is made whenever a request finds it empty, and this class never destroys
	/// instances, so the number created settles at the largest number of sounds that were ever
	/// waiting at once. Example: three overlapping gunshots create three objects, and a fourth shot
	/// after they end reuses the last one pushed.
	/// </summary>
	Stack<GameObject> StackAudioObject = new Stack<GameObject>();
	/// <summary>
	/// Both objects are looked up by name once, before any sound request. GameObject.Find returns
	/// only active objects. If no active Main_Bgm exists, the GetComponent call here fails on the
	/// null result.
	/// </summary>
	void Awake(){
		Stage_Manager = GameObject.Find ("Stage_Manager");
		Main_Bgm = GameObject.Find ("Main_Bgm").GetComponent<AudioSource> ();

	}
	/// <summary>
	/// Entry point for other scripts. The list must hold the key string at index 0 and may hold a
	/// boxed float volume at index 1. The coroutine is started by name, so StopCoroutine with the
	/// same name would halt every pending request together and leave their objects off the stack.
	/// </summary>
	public void CallClip(ArrayList arrCallClip){
		StartCoroutine ("IE_CallClip", arrCallClip);

	}
	/// <summary>
	/// Coroutine behind CallClip. It hands nothing back to the caller; its work is playing the clip
	/// and returning the object once the wait ends. A key that matches no case plays nothing, takes
	/// nothing from the stack and ends after the zero-second wait at the bottom.
	/// </summary>
	IEnumerator IE_CallClip(ArrayList arrCallClip){
		// Index 0 is cast directly. An empty list throws on the index, and a non-string first
		// element throws an InvalidCastException; either way nothing is taken from the stack.
		string Type = (string)arrCallClip[0];
		// List handed to UncallClip once the sound is done. Index 0 gets the key and index 1 the
		// GameObject, which is the only element UncallClip reads.
		ArrayList arrUnCallClip = new ArrayList();
		string Clip_Name = (string)arrCallClip [0];
		float Clip_Volume;
		GameObject ObjectSound;
		AudioSource Audio;
		float Clip_Length;
		// Volume is optional: with one element the clip plays at 1.0. With two elements, index 1
		// is unboxed as float, so it must be a boxed float; an int 1 or a double 0.5 throws an
		// InvalidCastException. Example: a list of "Sound_Gun" and 0.3f plays at 0.3. AudioSource
		// keeps volume within 0 to 1.
		if(arrCallClip.Count>1){
			Clip_Volume = (float)arrCallClip[1];
		}else{
			Clip_Volume = 1.0f;
		}
		// Ordinal, case-sensitive match on the key. Each case follows the same steps (get an
		// object, set clip and volume, activate, play, wait, return). The notes on the first case
		// apply to the later ones except where a case says otherwise.
		switch(Type){
		// Trace for the key Sound_Gun with volume 0.5f. On the first call the stack is empty, so a
		// prefab instance is made. Its AudioSource gets the gun clip at volume 0.5 and plays. If
		// the clip is 0.2 s long, the object is pushed back about 0.2 s later, ready for any key.
		case "Sound_Gun":
			// A count below 1 means the stack is empty, and popping an empty Stack throws, so this
			// test must come first. Resources.Load looks for the prefab at this path inside a
			// Resources folder and returns null if it is not there, which makes Instantiate throw.
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			// The prefab must carry an AudioSource. Only clip and volume are set here; settings
			// such as pitch, loop, spatial blend or output group come from the prefab, or from
			// whatever a previous user of this object left on it.
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Gun;
			// Length is read in seconds from the clip before it plays, and it decides how long
			// this coroutine keeps the object out of the stack.
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			// Activation has to come before Play, because an AudioSource on an inactive GameObject
			// does not play.
			ObjectSound.SetActive(true);
			Audio.Play ();
			// WaitForSeconds runs on scaled time, so while Time.timeScale is 0 the wait does not
			// advance and the object stays out of the stack. At a time scale of 2, a 1 s clip is
			// reclaimed after 0.5 s of real time while the audio still plays at normal speed, so
			// deactivation cuts its second half.
			yield return new WaitForSeconds(Clip_Length);
			// This list was created fresh for this call, so it is already empty before Clear. It
			// is then filled in the layout UncallClip reads.
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			// The object is returned synchronously. As soon as this call ends, the next request
			// that pops the stack gets this same object.
			UncallClip (arrUnCallClip);
			break;
		// Same pooled path as Sound_Gun. Two calls with this key in the same frame pop two
		// different objects, or create two when the stack is empty, so repeated sounds overlap
		// instead of cutting each other off.
		case "Sound_Turret":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Turret;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// The volume set below replaces whatever the reused object kept from its previous sound,
		// so a quiet earlier request does not carry over into this one.
		case "Sound_DefenceBySword":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_DefenceBySword;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// The key must match this text exactly; a spelling such as Sound_Shieldpush reaches no
		// case and plays nothing.
		case "Sound_ShieldPush":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_ShieldPush;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Trace with only the key in the list: volume defaults to 1.0, the popped object plays the
		// clip at full volume and returns after the clip's own length.
		case "Sound_SwordHurt":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_SwordHurt;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		
		// The stack hands out the most recently returned object first. If a Sound_Gun object was
		// pushed after a Sound_SwordHurt object, this request gets the Sound_Gun one and replaces
		// its clip.
		case "Sound_BulletHurt":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_BulletHurt;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Play on a reused object starts the newly assigned clip from its beginning, whatever that
		// object played before.
		case "Sound_Shotgun":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Shotgun;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// The wait below is as long as this clip, so a longer clip keeps its object out of the
		// stack longer and may force other requests to create new objects meanwhile.
		case "Sound_Bazooka":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Bazooka;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key and field share the same text; the clip goes straight from the inspector slot into
		// the popped AudioSource.
		case "Sound_Missile_Hit":

			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Missile_Hit;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// The part after the prefix is lowercase, matching the field Sound_ricochet; the key
		// Sound_Ricochet would reach no case.
		case "Sound_ricochet":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_ricochet;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Sound_Bow and Sound_Bow_Hit below are separate keys with separate clips, and each
		// request takes its own object.
		case "Sound_Bow":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Bow;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// A bow shot and its hit sent close together pop two objects when two are waiting, or
		// create new ones when the stack is short.
		case "Sound_Bow_Hit":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Bow_Hit;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Example: if this clip runs 4 s, one object stays out of the stack for 4 s, and sounds
		// requested during that time use other objects.
		case "Sound_Siren":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Siren;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same steps as the common case; the object returns after this clip's length at the volume
		// the caller gave.
		case "Sound_Victory":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Victory;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// This case does not read the clip length. It holds the object for a fixed 25 s, so a
		// longer clip is cut off when UncallClip deactivates the object, and a shorter one leaves
		// the object silent but off the stack until then.
		case "Sound_Defeat":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Defeat;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(25.0f);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path, returning the object after the clip's own length.
		case "Sound_BigSwordAttack":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_BigSwordAttack;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same as Sound_BigSwordAttack, with its own clip slot.
		case "Sound_GunSwordAttack":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_GunSwordAttack;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// A clip slot left empty in the inspector makes the length read below fail after the pop,
		// so that object is not pushed back.
		case "Sound_SlimeBotChange":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_SlimeBotChange;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		
		// The key has no _1 suffix but plays the Sound_Defender_Ability_1 field. The wait
		// afterwards uses the length of whichever clip ends up on the source.
		case "Sound_Defender_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Defender_Ability_1;
			}else{
				Audio.clip = Sound_Defender_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key without suffix, field with _1. The clip is chosen before its length is read, so the
		// wait matches the clip actually assigned.
		case "Sound_Gunner_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Gunner_Ability_1;
			}else{
				Audio.clip = Sound_Gunner_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same shape as the other ability cases; the volume from index 1, or 1.0, applies to the
		// assigned clip.
		case "Sound_Sniper_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Sniper_Ability_1;
			}else{
				Audio.clip = Sound_Sniper_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ability key mapped to the Sound_Turreter_Ability_1 slot; the object returns after that
		// clip's length.
		case "Sound_Turreter_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Turreter_Ability_1;
			}else{
				Audio.clip = Sound_Turreter_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same ability-case shape, with the Sound_Bomber_Ability_1 slot.
		case "Sound_Bomber_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Bomber_Ability_1;
			}else{
				Audio.clip = Sound_Bomber_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same ability-case shape, with the Sound_Sworder_Ability_1 slot.
		case "Sound_Sworder_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Sworder_Ability_1;
			}else{
				Audio.clip = Sound_Sworder_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Plain case with no clip choice; the key equals the field name.
		case "Sound_Sword_Rotate":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Sword_Rotate;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ability key mapped to the Sound_Shotgunner_Ability_1 slot.
		case "Sound_Shotgunner_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Shotgunner_Ability_1;
			}else{
				Audio.clip = Sound_Shotgunner_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// This key selects the ability clip; Sound_AirStrike further down is a different key with
		// its own slot.
		case "Sound_AirStriker_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_AirStriker_Ability_1;
			}else{
				Audio.clip = Sound_AirStriker_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ability key mapped to the Sound_RedArcher_Ability_1 slot.
		case "Sound_RedArcher_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_RedArcher_Ability_1;
			}else{
				Audio.clip = Sound_RedArcher_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ability key mapped to the Sound_Archer_Ability_1 slot; the case order in the switch has
		// no effect on matching.
		case "Sound_Archer_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_Archer_Ability_1;
			}else{
				Audio.clip = Sound_Archer_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ability key mapped to the Sound_BigSworder_Ability_1 slot.
		case "Sound_BigSworder_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_BigSworder_Ability_1;
			}else{
				Audio.clip = Sound_BigSworder_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ability key mapped to the Sound_GunSworder_Ability_1 slot.
		case "Sound_GunSworder_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			if(Random.Range(1,100)>50){
				Audio.clip = Sound_GunSworder_Ability_1;
			}else{
				Audio.clip = Sound_GunSworder_Ability_1;
			}

			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path. Many of these requested in one frame each take an object, creating
		// new ones once the stack runs out.
		case "Sound_CoinMonsterDrop":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_CoinMonsterDrop;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Level-up case: besides playing its clip, it fades the background music out while the
		// clip plays and back in afterwards.
		case "Sound_LevelUp":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_LevelUp;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			// DOFade is DOTween's AudioSource extension. It tweens Main_Bgm's volume to 0 over 1
			// s, starting together with the level-up clip.
			Main_Bgm.DOFade (0.0f, 1.0f);
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			// Fades the music back to 1.0 over 1 s, whatever its volume was before the fade-out.
			// Example: a 2.5 s clip fades the music out over 0 to 1 s, leaves it silent until 2.5
			// s and restores it by 3.5 s. With a clip under 1 s, this tween starts before the
			// fade-out has finished.
			Main_Bgm.DOFade (1.0f, 1.0f);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Separate from the Sound_AirStriker_Ability key, though both reach the same pooled steps.
		case "Sound_AirStrike":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_AirStrike;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Ordinary pooled path with the Sound_SlimeHurt slot.
		case "Sound_SlimeHurt":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_SlimeHurt;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same steps as the common case; only the indentation differs.
		case "Sound_Charging1":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
            
            Audio = ObjectSound.GetComponent<AudioSource>();
            
            Audio.clip = Sound_Charging1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
            
            Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path. Sound_Wizard_FirstThunder further down uses a different slot.
		case "Sound_Thunder":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Thunder;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Water1 slot.
		case "Sound_Water1":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Water1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_SniperShot slot.
		case "Sound_SniperShot":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_SniperShot;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Runs on scaled time like every case. While Time.timeScale is 0 the click still plays,
		// but its object stays off the stack until time resumes, so repeated clicks during that
		// time create new objects.
		case "Sound_Click":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Click;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Drum slot.
		case "Sound_Drum":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Drum;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Success and failure are separate keys; the caller decides which one to send.
		case "Sound_Enhance_Success":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Enhance_Success;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Same steps as Sound_Enhance_Success, with the failure slot.
		case "Sound_Enhance_Failed":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Enhance_Failed;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key equals the field name, which carries no _1 suffix.
		case "Sound_Sickle_Rotate":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Sickle_Rotate;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path. Sound_Wizard_Electricity below plays its clip more than once.
		case "Sound_Wizard_FirstThunder":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Wizard_FirstThunder;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Repeating case: one object plays the same clip three times before it is returned.
		case "Sound_Wizard_Electricity":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Wizard_Electricity;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			// Each wait lasts the clip length plus 0.3 s before the next restart. Example: a 0.5 s
			// clip plays at 0, 0.8 and 1.6 s, and the object returns at 2.4 s.
			yield return new WaitForSeconds(Clip_Length+0.3f);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length+0.3f);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length+0.3f);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_NoMana slot.
		case "Sound_NoMana":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_NoMana;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_NoDot slot.
		case "Sound_NoDot":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_NoDot;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// This ability case has no random draw and assigns Sound_Sickler_Ability_1 directly.
		case "Sound_Sickler_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Sickler_Ability_1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Sickler_Rage slot.
		case "Sound_Sickler_Rage":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Sickler_Rage;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Assigns Sound_Axer_Ability_1 directly; the key drops the suffix.
		case "Sound_Axer_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Axer_Ability_1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key equals the field name Sound_Axe.
		case "Sound_Axe":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Axe;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Sound_Axer_Rage and Sound_Axer_Rage_First below are distinct keys; neither case refers
		// to the other.
		case "Sound_Axer_Rage":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Axer_Rage;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Axer_Rage_First slot.
		case "Sound_Axer_Rage_First":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Axer_Rage_First;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Assigns Sound_Wizard_Ability_1 directly; the key drops the suffix.
		case "Sound_Wizard_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Wizard_Ability_1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key and field are both Sound_Icer_Ability, with no suffix.
		case "Sound_Icer_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Icer_Ability;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key and field are both Sound_Ninja_Ability.
		case "Sound_Ninja_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Ninja_Ability;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Key and field are both Sound_Hunter_Ability.
		case "Sound_Hunter_Ability":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Hunter_Ability;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Played once per request, since loop is not set here. Any repetition comes from repeated
		// calls or from the prefab's own AudioSource settings.
		case "Sound_HeartBeat":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_HeartBeat;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
			// Ordinary pooled path with the Sound_WeaponBreaking slot.
			case "Sound_WeaponBreaking":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_WeaponBreaking;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
			// Ordinary pooled path with the Sound_Horn slot.
			case "Sound_Horn":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Horn;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_CrossBow slot.
		case "Sound_CrossBow":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_CrossBow;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Arrow_Rotate slot.
		case "Sound_Arrow_Rotate":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Arrow_Rotate;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// The three RunAway keys are separate cases, and nothing here picks among them, so the
		// caller sends the number it wants.
		case "Sound_RunAway_1":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
            Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_RunAway_1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
            Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Second RunAway key, with its own clip slot.
		case "Sound_RunAway_2":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_RunAway_2;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		case "Sound_RunAway_3":
			if(StackAudioObject.Count<3){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_RunAway_3;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_ArrowBroken slot.
		case "Sound_ArrowBroken":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
            Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_ArrowBroken;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Sound_No_1 and Sound_No_2 are separate keys; each request takes its own object.
		case "Sound_No_1":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
            Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_No_1;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_No_2 slot.
		case "Sound_No_2":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_No_2;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path; the object returns after the clip's length.
		case "Sound_GoGoGo":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
            Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_GoGoGo;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_HereGO slot.
		case "Sound_HereGO":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
            Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_HereGO;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_LetsDo slot.
		case "Sound_LetsDo":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_LetsDo;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Alright slot.
		case "Sound_Alright":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Alright;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_GotIt slot.
		case "Sound_GotIt":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_GotIt;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_WellStopMe slot.
		case "Sound_WellStopMe":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_WellStopMe;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_YouCantStopMeNow slot.
		case "Sound_YouCantStopMeNow":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_YouCantStopMeNow;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path. The three dragon keys that start here each use their own slot.
		case "Sound_DragonCry":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_DragonCry;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Each request plays the clip once; a repeated effect needs repeated calls, each taking
		// its own object.
		case "Sound_DragonWalk":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_DragonWalk;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;

		// Ordinary pooled path with the Sound_DragonBreath slot.
		case "Sound_DragonBreath":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_DragonBreath;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_IceWall slot.
		case "Sound_IceWall":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_IceWall;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Sound_DotThrow and Sound_Dot2Throw are separate keys and slots.
		case "Sound_DotThrow":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_DotThrow;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_Dot2Throw slot.
		case "Sound_Dot2Throw":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_Dot2Throw;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Ordinary pooled path with the Sound_ArrowPortal slot.
		case "Sound_ArrowPortal":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_ArrowPortal;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		// Last case. Any key not listed in this switch skips straight to the wait below.
		case "Sound_DashSword":
			if(StackAudioObject.Count<1){
				ObjectSound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")as GameObject);
			}else{
				ObjectSound = StackAudioObject.Pop();
			}
			Audio = ObjectSound.GetComponent<AudioSource>();
			Audio.clip = Sound_DashSword;
			Clip_Length = Audio.clip.length;
			Audio.volume = Clip_Volume;
			ObjectSound.SetActive(true);
			Audio.Play ();
			yield return new WaitForSeconds(Clip_Length);
			arrUnCallClip.Clear();
			arrUnCallClip.Add(Type);
			arrUnCallClip.Add (ObjectSound);
			UncallClip (arrUnCallClip);
			break;
		}
		// Reached after the matched case has returned its object, or at once for an unknown key. A
		// zero-second WaitForSeconds still suspends until a later frame, and then the coroutine
		// ends.
		yield return new WaitForSeconds(0.0f);
	}
	/// <summary>
	/// Returns a played object to the stack. Only index 1 is read and cast to GameObject, so
	/// outside callers must put the object there; index 0 is ignored. Passing the same object twice
	/// pushes it twice, and two later requests would then share one AudioSource.
	/// </summary>
	public void UncallClip(ArrayList arrUnCallClip){
		GameObject ObjectUnCall = (GameObject)arrUnCallClip [1];
		// Deactivating the GameObject stops its AudioSource, so a sound still playing when its
		// object is returned is cut off here.
		ObjectUnCall.SetActive(false);
		// Pushed last, so this is the first object the next request pops.
		StackAudioObject.Push(ObjectUnCall);
	}
}
