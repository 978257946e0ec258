/*
 * Runs short-lived visual effects by name and recycles their GameObjects through one stack per
 * effect name. A caller passes CallAni a list whose first entry names the effect. The coroutine
 * IE_CallAni then pops a pooled instance for that name, or loads the prefab of the same name from
 * Resources under Prefab/Animation, and places, scales and shows it. Most effects wait a fixed
 * time per name and then hand the instance to UncallAni, which hides it and pushes it back on its
 * stack for the next call. The portal strike and ability cases are only placed and shown, so they
 * reach their stacks only through a direct call to the public UncallAni. The medal and ice wall
 * cases also use DOTween for fades and movement, and the medals fly toward an object found by name
 * in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// A MonoBehaviour is needed because each effect runs as a coroutine started on this component. All
/// the pools live in its fields, so an instance returned through UncallAni lands in this
/// component's stacks only.
/// </summary>
public class Ani_Manager_Cntr : MonoBehaviour {

    /// <summary>
    /// Next sortingOrder given to an ice wall. It starts at 0 and rises by one with every ice wall
    /// shown, so the first wall gets 0, the second 1 and the third 2, and each new wall draws over
    /// the earlier ones. Nothing in this class lowers it again.
    /// </summary>
    private int Ani_ice_Wall_Sorting_Order = 0;

    /// <summary>
    /// Target that medal effects tween toward after their launch. It is looked up once in Awake,
    /// but its position is read again each time a medal starts its final move, so the medal uses
    /// wherever the target is at that moment.
    /// </summary>
    private GameObject MedalCollectPosition;

    private float MedalScale;

    // stack to store the number of particle blood splash available
    private Stack<GameObject> StackAniBlood001 = new Stack<GameObject>();
    // stack to store the number of particle blood die available
    private Stack<GameObject> StackAniDie001 = new Stack<GameObject>();
    /// <summary>
    /// Each of these stacks, like the two above, holds the inactive instances of one effect name. A
    /// stack stays empty until UncallAni pushes the first returned instance, and CallAni pops the
    /// most recently returned one first. Instances are created only when a pool is empty, so for
    /// timed effects a pool grows to the peak number of that effect showing at the same time.
    /// </summary>
    private Stack<GameObject> StackAniDefenceByShield = new Stack<GameObject>();
    private Stack<GameObject> StackAniDefenceBySword = new Stack<GameObject>();
    private Stack<GameObject> StackAniShieldPush = new Stack<GameObject>();
    private Stack<GameObject> StackAni_ricochet = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Shotgun = new Stack<GameObject>();
    private Stack<GameObject> StackAni_launcher = new Stack<GameObject>();
    private Stack<GameObject> StackAni_granade = new Stack<GameObject>();
    private Stack<GameObject> StackAni_EnergyField = new Stack<GameObject>();
    private Stack<GameObject> StackAni_AbilityReady = new Stack<GameObject>();
    private Stack<GameObject> StackAni_AbilityDoing = new Stack<GameObject>();
    private Stack<GameObject> StackAni_MedalGold = new Stack<GameObject>();
    private Stack<GameObject> StackAni_MedalSilver = new Stack<GameObject>();
    private Stack<GameObject> StackAni_MedalBronz = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Uzi = new Stack<GameObject>();
    private Stack<GameObject> StackAni_BluePortal_Strike = new Stack<GameObject>();
    private Stack<GameObject> StackAni_BluePortal_Mini_Strike = new Stack<GameObject>();
    private Stack<GameObject> StackAni_WhitePortal_Strike = new Stack<GameObject>();
    private Stack<GameObject> StackAni_RedPortal_Strike = new Stack<GameObject>();
    private Stack<GameObject> StackAni_YellowPortal_Strike = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Dash = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Bazooka_Explo = new Stack<GameObject>();
    private Stack<GameObject> StackAni_splash = new Stack<GameObject>();
    private Stack<GameObject> StackAni_circle = new Stack<GameObject>();
    private Stack<GameObject> StackAni_circle_Red = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Mine = new Stack<GameObject>();
    private Stack<GameObject> StackAni_electricity = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Blue_Laser = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Blue_Mine = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Jump_Smoke = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Dash_Smoke = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Smash = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Smash_Red = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Power = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Arrow_Wind = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Bazooka_After = new Stack<GameObject>();
    private Stack<GameObject> StackAni_ground_explosion = new Stack<GameObject>();
    private Stack<GameObject> StackAni_ice_frost = new Stack<GameObject>();
    private Stack<GameObject> StackAni_ice_Wall = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Dot = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Dot2 = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Dot_Explo = new Stack<GameObject>();
    private Stack<GameObject> StackAni_Dot2_Explo = new Stack<GameObject>();
    private Stack<GameObject> StackAni_DashSword = new Stack<GameObject>();

    private ArrayList arr = new ArrayList();

    public void Awake()
    {
        // GameObject.Find searches by name among active objects only, so the collect point must
        // exist and be active when this component wakes. If no such object is found, the field
        // stays null.
        MedalCollectPosition = GameObject.Find("MedalCollectPosition");
    }

    /// <summary>
    /// Public entry point. arrAni holds, in order, the effect name as a string and the world
    /// position as a Vector3. It can then hold the scale as a Vector3, the Euler angles as a
    /// Vector3 and a GameObject to parent to. Each entry is read by index, so a later one can only
    /// be given if all earlier ones are. The call returns at once, and the effect plays over the
    /// following frames.
    /// </summary>
    public void CallAni(ArrayList arrAni)
    {
        // Each call runs its own coroutine, so several effects of the same or different names can
        // play at once. Each of them holds its own pooled object.
        StartCoroutine("IE_CallAni", arrAni);
    }

    /// <summary>
    /// Coroutine body behind CallAni. It reads the arguments with defaults, takes an instance for
    /// the named effect from its pool or from Resources, sets it up and activates it. For most
    /// names it then waits a fixed time before passing the instance to UncallAni. That wait is the
    /// only timing the pool has, and an instance cannot be reused until its wait ends.
    /// </summary>
    private IEnumerator IE_CallAni(ArrayList arrAni)
    {
        // Entries 0 and 1 are required. The casts unbox the values, so entry 0 must be a string
        // and entry 1 exactly a Vector3; otherwise the cast throws and the coroutine stops before
        // anything is shown.
        string Ani_Name = (string)arrAni[0];
        Vector3 Ani_Position = (Vector3)arrAni[1];
        Vector3 Ani_Scale;
        // A missing scale falls back to half size in x and y. For example, a list of just a name
        // and a position gives scale (0.5, 0.5, 1), zero angles and no parent object.
        if (arrAni.Count > 2)
        {
            Ani_Scale = (Vector3)arrAni[2];
        }
        else
        {
            Ani_Scale = new Vector3(.5f, .5f, 1);
        }
        Vector3 Ani_Angle;
        // Angles are read only by the cases that set eulerAngles. The other cases ignore this
        // entry, so their instances keep the rotation they were created with.
        if (arrAni.Count > 3)
        {
            Ani_Angle = (Vector3)arrAni[3];
        }
        else
        {
            Ani_Angle = new Vector3(0, 0, 0);
        }
        GameObject Ani_Object;
        // Only Ani_EnergyField, Ani_AbilityReady and Ani_AbilityDoing use this object, as the
        // parent the effect is attached to.
        if (arrAni.Count > 4)
        {
            Ani_Object = (GameObject)arrAni[4];
        }
        else
        {
            Ani_Object = null;
        }

        // Argument list for UncallAni, built as the name and then the instance, to match the order
        // in which UncallAni reads by index. It is local, so concurrent coroutines never share it.
        ArrayList arrUnCallAni = new ArrayList();

        GameObject ObjectAni;

        // Names are matched exactly and are case-sensitive. A name with no case falls through, so
        // nothing is created or shown and the coroutine ends at once.
        switch (Ani_Name)
        {
            #region Ani_Blood_001
            case "Ani_Blood_001":
                // Pool pattern used by every case: when the stack for this name is empty a new
                // instance is created, otherwise the last returned instance is reused.
                if (StackAniBlood001.Count < 1)
                {
                    // The prefab path is the effect name appended to Prefab/Animation/, for
                    // example Prefab/Animation/Ani_Blood_001, so each case name must match a
                    // prefab name. The prefab is loaded again each time this pool is empty.
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAniBlood001.Pop();
                }
                // Position and scale are set before SetActive, so the instance is already in place
                // on the first frame it is visible. This matters most for a reused instance, which
                // still sits where it last played.
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                // Ani_Blood_001 stays visible for one second before it is returned.
                yield return new WaitForSeconds(1f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                // UncallAni runs synchronously here, so when it returns the instance is hidden and
                // back in StackAniBlood001.
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Die_001
            // Ani_Die_001 stays visible for three seconds, the longest timed effect here along
            // with Ani_electricity.
            case "Ani_Die_001":
                if (StackAniDie001.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAniDie001.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                // The child named Ani is moved to the same world point as the root, which clears
                // any offset it had from the root. The prefab must have a child with that name, or
                // this line throws on the null result.
                ObjectAni.transform.FindChild("Ani").position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(3f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_DefenceByShield
            // Ani_DefenceByShield shows for half a second and does not apply the angles entry.
            case "Ani_DefenceByShield":
                if (StackAniDefenceByShield.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAniDefenceByShield.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_DefenceBySword
            // Same setup and half-second timing as Ani_DefenceByShield, but it is drawn from and
            // returned to its own stack.
            case "Ani_DefenceBySword":
                if (StackAniDefenceBySword.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAniDefenceBySword.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_ShieldPush
            // Ani_ShieldPush is returned after 0.3 seconds.
            case "Ani_ShieldPush":
                if (StackAniShieldPush.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAniShieldPush.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.3f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_ricochet
            // Ani_ricochet shows for one second, and the angles entry is not applied.
            case "Ani_ricochet":
                if (StackAni_ricochet.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_ricochet.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Shotgun
            // Ani_Shotgun is one of the cases that applies entry 3, so callers can aim it. It is
            // returned after 0.3 seconds.
            case "Ani_Shotgun":
                if (StackAni_Shotgun.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Shotgun.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                // eulerAngles replaces the whole rotation, so a reused instance does not keep its
                // previous aim.
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.3f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_launcher
            // Ani_launcher is aimed like the shotgun effect and is returned after 0.4 seconds.
            case "Ani_launcher":
                if (StackAni_launcher.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_launcher.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.4f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_granade
            // Ani_granade shows for one second without rotation.
            case "Ani_granade":
                if (StackAni_granade.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_granade.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_EnergyField
            // Ani_EnergyField follows a given object by becoming its child for 0.8 seconds.
            case "Ani_EnergyField":
                if (StackAni_EnergyField.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_EnergyField.Pop();
                }

                // A destroyed pooled instance compares as null here. It has already been popped,
                // so it is dropped from the pool rather than touched. The effect is set up only
                // when a parent object was supplied.
                if ((Ani_Object != null) && (ObjectAni != null))
                {
                    ObjectAni.transform.position = Ani_Position;
                    ObjectAni.transform.localScale = Ani_Scale;
                    // Position and scale are set first, and SetParent keeps world position,
                    // rotation and scale, so the effect appears at Ani_Position and then moves
                    // with the parent. The instance is not unparented on return, so it stays a
                    // child of its last parent while pooled.
                    ObjectAni.transform.SetParent(Ani_Object.transform);
                    ObjectAni.SetActive(true);
                    // After 0.8 seconds the instance goes back to the pool. If the parent was
                    // destroyed in the meantime, the child was destroyed with it, and UncallAni
                    // skips it.
                    yield return new WaitForSeconds(.8f);

                    arrUnCallAni.Clear();
                    arrUnCallAni.Add(Ani_Name);
                    arrUnCallAni.Add(ObjectAni);
                    UncallAni(arrUnCallAni);
                }
                break;
            #endregion
            #region Ani_AbilityReady
            // Ani_AbilityReady is attached to the given object and left running with no timed
            // return. Entry 4 must therefore be supplied; a missing parent makes SetParent throw
            // on a null reference.
            case "Ani_AbilityReady":

                // An instance destroyed along with its last parent cannot be reused, so it is dropped.
                while (StackAni_AbilityReady.Count > 0 && StackAni_AbilityReady.Peek() == null)
                {
                    StackAni_AbilityReady.Pop();
                }
                if (StackAni_AbilityReady.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_AbilityReady.Pop();
                }
                // The name is set explicitly because Instantiate gives each clone the prefab name
                // with a (Clone) suffix. After this line, new and reused instances carry the same
                // plain name, and the later cases that set a name do this for the same reason.
                ObjectAni.name = "Ani_AbilityReady";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.SetParent(Ani_Object.transform);
                ObjectAni.SetActive(true);
                // No wait or return follows. The instance stays active on its parent until
                // UncallAni is called with it.
                break;
            #endregion
            #region Ani_AbilityDoing
            // Ani_AbilityDoing mirrors Ani_AbilityReady with its own stack: it is attached to
            // entry 4, shown, and left active with no timed return.
            case "Ani_AbilityDoing":

                // Unity's overloaded equality makes a destroyed GameObject compare equal to null,
                // so this loop discards such entries from the top of the stack before one is
                // popped. A destroyed entry further down stays until it reaches the top.
                while (StackAni_AbilityDoing.Count > 0 && StackAni_AbilityDoing.Peek() == null)
                {
                    StackAni_AbilityDoing.Pop();
                }
                if (StackAni_AbilityDoing.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_AbilityDoing.Pop();
                }
                ObjectAni.name = "Ani_AbilityDoing";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.SetParent(Ani_Object.transform);
                ObjectAni.SetActive(true);
                break;
            #endregion
            #region Ani_MedalGold
            // Medal effects launch the instance upward by physics and show it for one second. They
            // then tween it to the collect point while fading it out over half a second, and
            // return it 1.5 seconds after the start.
            case "Ani_MedalGold":
                if (StackAni_MedalGold.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_MedalGold.Pop();
                }

                MedalScale = Random.Range(0.5f, 0.5f);

                // Stops any tween still targeting this transform, such as a DOMove from an earlier
                // use, so that tween cannot drag a reused medal after it is placed.
                ObjectAni.transform.DOKill();
                // A zero-length fade sets alpha back to full, because the previous use of a reused
                // medal ended faded to 0.
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(1, 0);

                ObjectAni.name = "Ani_MedalGold";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                // The int overloads of Random.Range exclude the maximum, so the force is x from
                // -100 to 99 and y from 500 to 999, applied once with the default force mode. The
                // prefab must carry a Rigidbody2D and a SpriteRenderer.
                ObjectAni.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                yield return new WaitForSeconds(1);

                // The target position is read now, one second after launch, so the medal flies to
                // where the collect point is at this moment. The move and the fade both last 0.5
                // seconds.
                ObjectAni.transform.DOMove(MedalCollectPosition.transform.position, .5f);
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(0, .5f);

                // Waiting for the tween length before returning lets the move and the fade finish
                // before the medal is hidden.
                yield return new WaitForSeconds(0.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_MedalSilver
            // Ani_MedalSilver repeats the gold medal sequence with the same forces and timing,
            // using its own stack.
            case "Ani_MedalSilver":
                if (StackAni_MedalSilver.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_MedalSilver.Pop();
                }

                MedalScale = Random.Range(0.5f, 0.5f);

                ObjectAni.transform.DOKill();
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(1, 0);

                ObjectAni.name = "Ani_MedalSilver";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                ObjectAni.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                yield return new WaitForSeconds(1);

                ObjectAni.transform.DOMove(MedalCollectPosition.transform.position, .5f);
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(0, .5f);

                yield return new WaitForSeconds(0.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_MedalBronz
            // Ani_MedalBronz repeats the same medal sequence with its own stack.
            case "Ani_MedalBronz":
                if (StackAni_MedalBronz.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_MedalBronz.Pop();
                }

                MedalScale = Random.Range(0.5f, 0.5f);

                ObjectAni.transform.DOKill();
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(1, 0);

                ObjectAni.name = "Ani_MedalBronz";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                ObjectAni.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                yield return new WaitForSeconds(1);

                ObjectAni.transform.DOMove(MedalCollectPosition.transform.position, .5f);
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(0, .5f);

                yield return new WaitForSeconds(0.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Uzi
            // Ani_Uzi is the shortest effect. It is aimed by entry 3 and returned after 0.1
            // seconds, so rapid calls can keep reusing a small pool.
            case "Ani_Uzi":
                if (StackAni_Uzi.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Uzi.Pop();
                }
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.1f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_BluePortal_Strike
            // The portal strike cases only place, aim and show the instance, and none of them
            // waits or returns it. The instance stays active until UncallAni is called with it,
            // and each further call with an empty pool creates another instance.
            case "Ani_BluePortal_Strike":
                if (StackAni_BluePortal_Strike.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_BluePortal_Strike.Pop();
                }
                ObjectAni.name = "Ani_BluePortal_Strike";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                break;
            #endregion
            #region Ani_BluePortal_Mini_Strike
            // Ani_BluePortal_Mini_Strike has the same setup as the blue portal strike, with its
            // own stack and no timed return.
            case "Ani_BluePortal_Mini_Strike":
                if (StackAni_BluePortal_Mini_Strike.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_BluePortal_Mini_Strike.Pop();
                }
                ObjectAni.name = "Ani_BluePortal_Mini_Strike";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                break;
            #endregion
            #region Ani_WhitePortal_Strike
            // Ani_WhitePortal_Strike is placed, aimed and shown, with no timed return.
            case "Ani_WhitePortal_Strike":
                if (StackAni_WhitePortal_Strike.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_WhitePortal_Strike.Pop();
                }
                ObjectAni.name = "Ani_WhitePortal_Strike";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                break;
            #endregion
            #region Ani_YellowPortal_Strike
            // Ani_YellowPortal_Strike is placed, aimed and shown, with no timed return.
            case "Ani_YellowPortal_Strike":
                if (StackAni_YellowPortal_Strike.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_YellowPortal_Strike.Pop();
                }
                ObjectAni.name = "Ani_YellowPortal_Strike";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                break;
            #endregion
            #region Ani_RedPortal_Strike
            // Ani_RedPortal_Strike is placed, aimed and shown, with no timed return, so its stack
            // fills only through UncallAni.
            case "Ani_RedPortal_Strike":
                if (StackAni_RedPortal_Strike.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_RedPortal_Strike.Pop();
                }
                ObjectAni.name = "Ani_RedPortal_Strike";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                break;
            #endregion
            #region Ani_Dash
            // Ani_Dash is aimed by entry 3 and returned after one second.
            case "Ani_Dash":
                if (StackAni_Dash.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Dash.Pop();
                }
                ObjectAni.name = "Ani_Dash";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Bazooka_Explo
            // Ani_Bazooka_Explo shows for half a second without rotation.
            case "Ani_Bazooka_Explo":
                if (StackAni_Bazooka_Explo.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Bazooka_Explo.Pop();
                }
                ObjectAni.name = "Ani_Bazooka_Explo";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_splash
            // Ani_splash is returned after 0.1 seconds.
            case "Ani_splash":
                if (StackAni_splash.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_splash.Pop();
                }
                ObjectAni.name = "Ani_splash";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.1f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_circle
            // Ani_circle and Ani_circle_Red below share a 0.2 second lifetime but keep separate
            // stacks, since they load different prefabs.
            case "Ani_circle":
                if (StackAni_circle.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_circle.Pop();
                }
                ObjectAni.name = "Ani_circle";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.2f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_circle_Red
            // Ani_circle_Red lasts 0.2 seconds and is not rotated.
            case "Ani_circle_Red":
                if (StackAni_circle_Red.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_circle_Red.Pop();
                }
                ObjectAni.name = "Ani_circle_Red";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.2f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Mine
            // Ani_Mine shows for one second without rotation.
            case "Ani_Mine":
                if (StackAni_Mine.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Mine.Pop();
                }
                ObjectAni.name = "Ani_Mine";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_electricity
            // Ani_electricity stays for three seconds, so under repeated calls its pool holds more
            // instances than the short effects do.
            case "Ani_electricity":
                if (StackAni_electricity.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_electricity.Pop();
                }
                ObjectAni.name = "Ani_electricity";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(3);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Blue_Laser
            // Ani_Blue_Laser lasts one second and is not rotated.
            case "Ani_Blue_Laser":
                if (StackAni_Blue_Laser.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Blue_Laser.Pop();
                }
                ObjectAni.name = "Ani_Blue_Laser";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Blue_Mine
            // Ani_Blue_Mine lasts one second and is not rotated.
            case "Ani_Blue_Mine":
                if (StackAni_Blue_Mine.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Blue_Mine.Pop();
                }
                ObjectAni.name = "Ani_Blue_Mine";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Jump_Smoke
            // Ani_Jump_Smoke lasts one second and is not rotated.
            case "Ani_Jump_Smoke":
                if (StackAni_Jump_Smoke.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Jump_Smoke.Pop();
                }
                ObjectAni.name = "Ani_Jump_Smoke";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Dash_Smoke
            // Ani_Dash_Smoke lasts one second. Entry 3 is ignored here, even though Ani_Dash uses
            // it.
            case "Ani_Dash_Smoke":
                if (StackAni_Dash_Smoke.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Dash_Smoke.Pop();
                }
                ObjectAni.name = "Ani_Dash_Smoke";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Smash
            // Ani_Smash and Ani_Smash_Red both last 0.4 seconds, each with its own stack.
            case "Ani_Smash":
                if (StackAni_Smash.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Smash.Pop();
                }
                ObjectAni.name = "Ani_Smash";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.4f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Smash_Red
            // Ani_Smash_Red lasts 0.4 seconds and is not rotated.
            case "Ani_Smash_Red":
                if (StackAni_Smash_Red.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Smash_Red.Pop();
                }
                ObjectAni.name = "Ani_Smash_Red";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.4f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Power
            // Ani_Power lasts 0.8 seconds and is not rotated.
            case "Ani_Power":
                if (StackAni_Power.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Power.Pop();
                }
                ObjectAni.name = "Ani_Power";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.8f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Arrow_Wind
            // Ani_Arrow_Wind lasts 0.8 seconds. Angles are not applied, so the prefab's own
            // rotation is used.
            case "Ani_Arrow_Wind":
                if (StackAni_Arrow_Wind.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Arrow_Wind.Pop();
                }
                ObjectAni.name = "Ani_Arrow_Wind";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.8f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_ground_explosion
            // Ani_ground_explosion is aimed by entry 3 and returned after 0.3 seconds.
            case "Ani_ground_explosion":
                if (StackAni_ground_explosion.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_ground_explosion.Pop();
                }
                ObjectAni.name = "Ani_ground_explosion";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.3f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_ice_frost
            // Ani_ice_frost is aimed and returned after 0.2 seconds.
            case "Ani_ice_frost":
                if (StackAni_ice_frost.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_ice_frost.Pop();
                }
                ObjectAni.name = "Ani_ice_frost";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.2f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_ice_Wall
            // The ice wall is shown at full alpha for one second, faded out over half a second,
            // and returned at 1.5 seconds.
            case "Ani_ice_Wall":
                if (StackAni_ice_Wall.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_ice_Wall.Pop();
                }
                ObjectAni.name = "Ani_ice_Wall";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                // Resets alpha to full, because a reused wall was last faded to 0.
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(1, 0);
                // Each wall takes the current counter as its sortingOrder before the counter
                // rises, so a reused wall is drawn above every wall placed before it.
                ObjectAni.transform.GetComponent<SpriteRenderer>().sortingOrder = Ani_ice_Wall_Sorting_Order;
                Ani_ice_Wall_Sorting_Order++;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(1);

                // The fade tween is left to run on the SpriteRenderer. The following wait matches
                // its length, so the fade finishes before the wall is hidden.
                ObjectAni.transform.GetComponent<SpriteRenderer>().DOFade(0, .5f);

                yield return new WaitForSeconds(0.5f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Dot
            // Ani_Dot and Ani_Dot2 are aimed by entry 3 and returned after 0.22 seconds.
            case "Ani_Dot":
                if (StackAni_Dot.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Dot.Pop();
                }
                ObjectAni.name = "Ani_Dot";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.22f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Dot2
            // Ani_Dot2 has the same 0.22 second timing as Ani_Dot, with a separate stack.
            case "Ani_Dot2":
                if (StackAni_Dot2.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Dot2.Pop();
                }
                ObjectAni.name = "Ani_Dot2";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.22f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_DashSword
            // Ani_DashSword is aimed and returned after 0.4 seconds.
            case "Ani_DashSword":
                if (StackAni_DashSword.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_DashSword.Pop();
                }
                ObjectAni.name = "Ani_DashSword";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.4f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Dot_Explo
            // Ani_Dot_Explo and Ani_Dot2_Explo are aimed and returned after 0.7 seconds.
            case "Ani_Dot_Explo":
                if (StackAni_Dot_Explo.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Dot_Explo.Pop();
                }
                ObjectAni.name = "Ani_Dot_Explo";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.7f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
            #region Ani_Dot2_Explo
            // Ani_Dot2_Explo lasts 0.7 seconds with its own stack. It is the last case, after
            // which the coroutine ends.
            case "Ani_Dot2_Explo":
                if (StackAni_Dot2_Explo.Count < 1)
                {
                    ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject;
                }
                else
                {
                    ObjectAni = StackAni_Dot2_Explo.Pop();
                }
                ObjectAni.name = "Ani_Dot2_Explo";
                ObjectAni.transform.position = Ani_Position;
                ObjectAni.transform.localScale = Ani_Scale;
                ObjectAni.transform.eulerAngles = Ani_Angle;
                ObjectAni.SetActive(true);
                yield return new WaitForSeconds(.7f);

                arrUnCallAni.Clear();
                arrUnCallAni.Add(Ani_Name);
                arrUnCallAni.Add(ObjectAni);
                UncallAni(arrUnCallAni);
                break;
            #endregion
        }
    }

    /// <summary>
    /// Returns an instance to the pool for its name: the instance is hidden and pushed, so the next
    /// CallAni for that name pops it. It is public, so callers can also return effects the
    /// coroutine never returns on its own, such as the portal strikes and ability effects. Passing
    /// the same instance twice pushes it twice, and two later calls would then both get that one
    /// object.
    /// </summary>
    public void UncallAni(ArrayList arrUnCallAni)
    {
        // The list holds the name at index 0 and the instance at index 1. A list shorter than two
        // entries, or of the wrong types, throws before anything changes.
        string Ani_Name = (string)arrUnCallAni[0];
        GameObject Ani_Object = (GameObject)arrUnCallAni[1];

        // The name chooses the stack. An unmatched name does nothing, which leaves the instance
        // active and outside every pool.
        switch (Ani_Name)
        {
            case "Ani_Blood_001":
                // Before hiding, the Ani child's Animation_Count is set to 0 and its
                // SpriteRenderer is re-enabled, so the next use starts from that state. The child
                // must exist, or Find returns null and this line throws.
                Ani_Blood_001_Cntr _Ani_Blood_001_Cntr = Ani_Object.transform.Find("Ani").GetComponent<Ani_Blood_001_Cntr>();
                _Ani_Blood_001_Cntr.Animation_Count = 0;
                _Ani_Blood_001_Cntr.transform.GetComponent<SpriteRenderer>().enabled = true;
                Ani_Object.SetActive(false);
                // Every push in this method follows SetActive(false), so an instance waiting in a
                // stack is always inactive.
                StackAniBlood001.Push(Ani_Object);
                break;
            case "Ani_Die_001":
                // Same reset as the blood effect, applied to the Ani_Die_001_Cntr on the child
                // named Ani.
                Ani_Die_001_Cntr _Ani_Die_001_Cntr = Ani_Object.transform.Find("Ani").GetComponent<Ani_Die_001_Cntr>();
                _Ani_Die_001_Cntr.Animation_Count = 0;
                _Ani_Die_001_Cntr.transform.GetComponent<SpriteRenderer>().enabled = true;
                Ani_Object.SetActive(false);
                StackAniDie001.Push(Ani_Object);
                break;
            case "Ani_DefenceByShield":
                // The other names only need deactivation before the push. Deactivating stops the
                // instance's components from updating until CallAni activates it again.
                Ani_Object.SetActive(false);
                StackAniDefenceByShield.Push(Ani_Object);
                break;
            case "Ani_DefenceBySword":
                Ani_Object.SetActive(false);
                StackAniDefenceBySword.Push(Ani_Object);
                break;
            case "Ani_ShieldPush":
                Ani_Object.SetActive(false);
                StackAniShieldPush.Push(Ani_Object);
                break;
            case "Ani_ricochet":
                Ani_Object.SetActive(false);
                StackAni_ricochet.Push(Ani_Object);
                break;
            case "Ani_Shotgun":
                Ani_Object.SetActive(false);
                StackAni_Shotgun.Push(Ani_Object);
                break;
            case "Ani_launcher":
                Ani_Object.SetActive(false);
                StackAni_launcher.Push(Ani_Object);
                break;
            case "Ani_granade":
                Ani_Object.SetActive(false);
                StackAni_granade.Push(Ani_Object);
                break;
            case "Ani_EnergyField":
                // The instance may already be destroyed along with the object it was parented to.
                // Unity's null comparison catches that case, and the destroyed instance is not
                // pushed.
                if (Ani_Object != null)
                {
                    Ani_Object.SetActive(false);
                    StackAni_EnergyField.Push(Ani_Object);
                }
                break;
            case "Ani_AbilityReady":
                // A returned ability effect stays a child of its last parent. If that parent is
                // destroyed later, the pooled instance goes with it, and CallAni then pops it off
                // as null.
                Ani_Object.SetActive(false);
                StackAni_AbilityReady.Push(Ani_Object);
                break;
            case "Ani_AbilityDoing":
                Ani_Object.SetActive(false);
                StackAni_AbilityDoing.Push(Ani_Object);
                break;
            case "Ani_MedalGold":
                // Medals are hidden as they are, at zero alpha and wherever the tween left them.
                // CallAni restores alpha and position on reuse.
                Ani_Object.SetActive(false);
                StackAni_MedalGold.Push(Ani_Object);
                break;
            case "Ani_MedalSilver":
                Ani_Object.SetActive(false);
                StackAni_MedalSilver.Push(Ani_Object);
                break;
            case "Ani_MedalBronz":
                Ani_Object.SetActive(false);
                StackAni_MedalBronz.Push(Ani_Object);
                break;
            case "Ani_Uzi":
                Ani_Object.SetActive(false);
                StackAni_Uzi.Push(Ani_Object);
                break;
            case "Ani_BluePortal_Strike":
                // Portal strikes are returned only through calls like this one, never by the
                // coroutine.
                Ani_Object.SetActive(false);
                StackAni_BluePortal_Strike.Push(Ani_Object);
                break;
            case "Ani_BluePortal_Mini_Strike":
                Ani_Object.SetActive(false);
                StackAni_BluePortal_Mini_Strike.Push(Ani_Object);
                break;
            case "Ani_WhitePortal_Strike":
                Ani_Object.SetActive(false);
                StackAni_WhitePortal_Strike.Push(Ani_Object);
                break;
            case "Ani_YellowPortal_Strike":
                Ani_Object.SetActive(false);
                StackAni_YellowPortal_Strike.Push(Ani_Object);
                break;
            case "Ani_RedPortal_Strike":
                Ani_Object.SetActive(false);
                StackAni_RedPortal_Strike.Push(Ani_Object);
                break;
            case "Ani_Dash":
                Ani_Object.SetActive(false);
                StackAni_Dash.Push(Ani_Object);
                break;
            case "Ani_Bazooka_Explo":
                Ani_Object.SetActive(false);
                StackAni_Bazooka_Explo.Push(Ani_Object);
                break;
            case "Ani_splash":
                Ani_Object.SetActive(false);
                StackAni_splash.Push(Ani_Object);
                break;
            case "Ani_circle":
                Ani_Object.SetActive(false);
                StackAni_circle.Push(Ani_Object);
                break;
            case "Ani_circle_Red":
                Ani_Object.SetActive(false);
                StackAni_circle_Red.Push(Ani_Object);
                break;
            case "Ani_Mine":
                Ani_Object.SetActive(false);
                StackAni_Mine.Push(Ani_Object);
                break;
            case "Ani_electricity":
                Ani_Object.SetActive(false);
                StackAni_electricity.Push(Ani_Object);
                break;
            case "Ani_Blue_Laser":
                Ani_Object.SetActive(false);
                StackAni_Blue_Laser.Push(Ani_Object);
                break;
            case "Ani_Blue_Mine":
                Ani_Object.SetActive(false);
                StackAni_Blue_Mine.Push(Ani_Object);
                break;
            case "Ani_Jump_Smoke":
                Ani_Object.SetActive(false);
                StackAni_Jump_Smoke.Push(Ani_Object);
                break;
            case "Ani_Dash_Smoke":
                Ani_Object.SetActive(false);
                StackAni_Dash_Smoke.Push(Ani_Object);
                break;
            case "Ani_Smash":
                Ani_Object.SetActive(false);
                StackAni_Smash.Push(Ani_Object);
                break;
            case "Ani_Smash_Red":
                Ani_Object.SetActive(false);
                StackAni_Smash_Red.Push(Ani_Object);
                break;
            case "Ani_Power":
                Ani_Object.SetActive(false);
                StackAni_Power.Push(Ani_Object);
                break;
            case "Ani_Arrow_Wind":
                Ani_Object.SetActive(false);
                StackAni_Arrow_Wind.Push(Ani_Object);
                break;
            case "Ani_Bazooka_After":
                Ani_Object.SetActive(false);
                StackAni_Bazooka_After.Push(Ani_Object);
                break;
            case "Ani_ground_explosion":
                Ani_Object.SetActive(false);
                StackAni_ground_explosion.Push(Ani_Object);
                break;
            case "Ani_ice_frost":
                Ani_Object.SetActive(false);
                StackAni_ice_frost.Push(Ani_Object);
                break;
            case "Ani_ice_Wall":
                // The wall keeps its raised sortingOrder while pooled, and CallAni gives it a new
                // one on reuse.
                Ani_Object.SetActive(false);
                StackAni_ice_Wall.Push(Ani_Object);
                break;
            case "Ani_Dot":
                Ani_Object.SetActive(false);
                StackAni_Dot.Push(Ani_Object);
                break;
            case "Ani_Dot2":
                Ani_Object.SetActive(false);
                StackAni_Dot2.Push(Ani_Object);
                break;
            case "Ani_Dot_Explo":
                Ani_Object.SetActive(false);
                StackAni_Dot_Explo.Push(Ani_Object);
                break;
            case "Ani_Dot2_Explo":
                Ani_Object.SetActive(false);
                StackAni_Dot2_Explo.Push(Ani_Object);
                break;
            case "Ani_DashSword":
                // Each name pushed here must match its case in IE_CallAni, so the instance lands
                // in the stack that case pops.
                Ani_Object.SetActive(false);
                StackAni_DashSword.Push(Ani_Object);
                break;
        }
    }
}
