/*
 * Copies each party member's current stats into two sets of Unity UI sliders: a HUD bar found by
 * its scene-wide name, and a mini bar under the member's own Slime_Default child. SetPartySlider
 * does nothing unless Main_Canvas is active. Then, for each Slime_ object that is set, it caches
 * in class fields the member's controller, an optional controller on a named child, and its
 * sliders, searching the scene only while a field is still null. Each pass writes maxValue and
 * then value: health for every member, plus a second bar for shield, bullets, sword HP, rage or
 * mana. The caches are fields of the partial class, so they last between calls, and later calls
 * only refresh the values.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 체력바, 마나바 조작 함수 모음
/// </summary>
public partial class Stage_Cntr : MonoBehaviour
{
    /// <summary>
    /// 체력바, 마나바 조작 함수
    /// </summary>
    public void SetPartySlider()
    {
        // The whole refresh is skipped while Main_Canvas is inactive. Every slider then keeps the
        // values from the last pass in which the canvas was active, and no component or slider is
        // looked up or cached.
        if (Main_Canvas.active.Equals(true))
        {
            // Like every block below, this runs only when its Slime_ object is set, so an empty
            // slot leaves that member's bars untouched. The Defender block is the only one that
            // guards its life and shield updates with an HP threshold.
            if (Slime_Defender != null)
            {
                // Each cache is filled only while it compares equal to null. Unity's overloaded
                // null check also treats a destroyed component as null, so a cached reference
                // whose object was destroyed is looked up again on the next call instead of being
                // reused.
                if (DFC == null)
                {
                    DFC = Slime_Defender.GetComponent<Defender_Cntr>();
                }

                // The shield controller is optional. It is cached only if a child named Shield
                // exists; otherwise SC stays null and both shield bars are skipped. Once SC is
                // cached, it is not checked against the child again here.
                if(Slime_Defender.transform.Find("Shield") != null)
                {
                    if(SC == null)
                    {
                        // Transform.Find is called twice, once to test and once to fetch. With a
                        // plain name it searches only direct children and returns the first match,
                        // so that child's Shield_Cntr is the one used.
                        SC = Slime_Defender.transform.Find("Shield").GetComponent<Shield_Cntr>();
                    }
                }
                

                // HUD sliders are found by exact name with GameObject.Find, which returns only
                // active objects. The named slider must therefore exist and be active the first
                // time this block runs, because GetComponent is chained straight onto the result.
                if (Defender_Life_Slider == null)
                {
                    Defender_Life_Slider = GameObject.Find("Defender_Lifebar").GetComponent<Slider>();
                }
                if (Defender_Shieldbar == null)
                {
                    Defender_Shieldbar = GameObject.Find("Defender_Shieldbar").GetComponent<Slider>();
                }
                if (Defender_Mini_Life_Slider == null)
                {
                    // Mini bars are found relative to the member along the path
                    // Slime_Default/Lifebar. Every member object is therefore expected to carry
                    // that child hierarchy. The same pattern repeats below, with each member's own
                    // name for its second bar.
                    Defender_Mini_Life_Slider = Slime_Defender.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Defender_Mini_Shieldbar == null)
                {
                    Defender_Mini_Shieldbar = Slime_Defender.transform.Find("Slime_Default").transform.Find("Shieldbar").GetComponent<Slider>();
                }

                // Life bars update only while DFC.HP is above -1000; at -1000 or lower, both bars
                // keep their previous values. maxValue is written before value because a Unity
                // Slider clamps value to its current range. With an old max of 100 and a new HP of
                // 150 out of 200, writing value first would store 100.
                if (DFC.HP > -1000)
                {
                    Defender_Life_Slider.maxValue = DFC.HP_Max;
                    Defender_Life_Slider.value = DFC.HP;
                    Defender_Mini_Life_Slider.maxValue = DFC.HP_Max;
                    Defender_Mini_Life_Slider.value = DFC.HP;
                }
                // Shield bars are written only when a shield controller has been cached. Like the
                // life bars, they update only while SC.HP is above -1000. The HUD bar and the mini
                // bar receive identical max and current values.
                if(SC != null)
                {
                    if (SC.HP > -1000)
                    {
                        Defender_Shieldbar.maxValue = SC.HP_Max;
                        Defender_Shieldbar.value = SC.HP;
                        Defender_Mini_Shieldbar.maxValue = SC.HP_Max;
                        Defender_Mini_Shieldbar.value = SC.HP;
                    }
                }
                

            }
            // From the Gunner onward, every block writes its life bars with no HP threshold.
            // Whatever HP the controller reports, including a negative value, is simply clamped by
            // each slider into its range.
            if (Slime_Gunner != null)
            {
                if (GNC == null)
                {
                    GNC = Slime_Gunner.GetComponent<Gunner_Cntr>();
                }
                // The gun controller is optional and comes from a child named Gun. If that child
                // is absent, GC stays null and the bullet bars below are skipped.
                if(Slime_Gunner.transform.Find("Gun") != null)
                {
                    if(GC == null)
                    {
                        GC = Slime_Gunner.transform.Find("Gun").GetComponent<Gun_Cntr>();
                    }
                }
                if (Gunner_Life_Slider == null)
                {
                    Gunner_Life_Slider = GameObject.Find("Gunner_Lifebar").GetComponent<Slider>();
                }
                if (Gunner_Bulletbar == null)
                {
                    Gunner_Bulletbar = GameObject.Find("Gunner_Bulletbar").GetComponent<Slider>();
                }
                if (Gunner_Mini_Life_Slider == null)
                {
                    Gunner_Mini_Life_Slider = Slime_Gunner.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Gunner_Mini_Bulletbar == null)
                {
                    Gunner_Mini_Bulletbar = Slime_Gunner.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }
                // Life bars read HP_Max and HP from the Gunner controller. The maximum is written
                // first so the new value is not cut off by the previous maximum.
                Gunner_Life_Slider.maxValue = GNC.HP_Max;
                Gunner_Life_Slider.value = GNC.HP;
                Gunner_Mini_Life_Slider.maxValue = GNC.HP_Max;
                Gunner_Mini_Life_Slider.value = GNC.HP;
                // Bullet bars show Bullet_Count against Bullet_Count_Max. The check is on the
                // cached field, so a gun found once keeps driving these bars until its component
                // is destroyed, even if the Gun child is later missing.
                if (GC != null)
                {
                    Gunner_Bulletbar.maxValue = GC.Bullet_Count_Max;
                    Gunner_Bulletbar.value = GC.Bullet_Count;
                    Gunner_Mini_Bulletbar.maxValue = GC.Bullet_Count_Max;
                    Gunner_Mini_Bulletbar.value = GC.Bullet_Count;
                }
            }
            // The Sniper follows the Gunner pattern. Its weapon child is named Snipergun, and the
            // bullet values come from a Snipergun_Cntr held in S_SCC.
            if (Slime_Sniper != null)
            {
                if (S_SC == null)
                {
                    S_SC = Slime_Sniper.GetComponent<Sniper_Cntr>();
                }
                if(Slime_Sniper.transform.Find("Snipergun") != null)
                {
                    if(S_SCC == null)
                    {
                        S_SCC = Slime_Sniper.transform.Find("Snipergun").GetComponent<Snipergun_Cntr>();
                    }
                }
                
                if (Sniper_Life_Slider == null)
                {
                    Sniper_Life_Slider = GameObject.Find("Sniper_Lifebar").GetComponent<Slider>();
                }
                if (Sniper_Bulletbar == null)
                {
                    Sniper_Bulletbar = GameObject.Find("Sniper_Bulletbar").GetComponent<Slider>();
                }
                if (Sniper_Mini_Life_Slider == null)
                {
                    Sniper_Mini_Life_Slider = Slime_Sniper.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Sniper_Mini_Bulletbar == null)
                {
                    Sniper_Mini_Bulletbar = Slime_Sniper.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }
                // Sniper life bars are read from S_SC on every pass. S_SC is cached from the
                // Sniper object itself, not from a child.
                Sniper_Life_Slider.maxValue = S_SC.HP_Max;
                Sniper_Life_Slider.value = S_SC.HP;
                Sniper_Mini_Life_Slider.maxValue = S_SC.HP_Max;
                Sniper_Mini_Life_Slider.value = S_SC.HP;
                // Guarded on S_SCC, so the sniper's bullet bars stay at their last values whenever
                // no Snipergun controller has been cached.
                if (S_SCC != null)
                {
                    Sniper_Bulletbar.maxValue = S_SCC.Bullet_Count_Max;
                    Sniper_Bulletbar.value = S_SCC.Bullet_Count;
                    Sniper_Mini_Bulletbar.maxValue = S_SCC.Bullet_Count_Max;
                    Sniper_Mini_Bulletbar.value = S_SCC.Bullet_Count;
                }
            }
            // The Turreter follows the same pattern with a child named Turret. TRC supplies the
            // bullet counts, and TRTC supplies the health.
            if (Slime_Turreter != null)
            {
                if (TRTC == null)
                {
                    TRTC = Slime_Turreter.GetComponent<Turreter_Cntr>();
                }
                if(Slime_Turreter.transform.Find("Turret") != null)
                {
                    if(TRC == null)
                    {
                        TRC = Slime_Turreter.transform.Find("Turret").GetComponent<Turret_Cntr>();
                    }
                }
                
                if (Turreter_Life_Slider == null)
                {
                    Turreter_Life_Slider = GameObject.Find("Turreter_Lifebar").GetComponent<Slider>();
                }
                if (Turreter_Bulletbar == null)
                {
                    Turreter_Bulletbar = GameObject.Find("Turreter_Bulletbar").GetComponent<Slider>();
                }
                if (Turreter_Mini_Life_Slider == null)
                {
                    Turreter_Mini_Life_Slider = Slime_Turreter.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Turreter_Mini_Bulletbar == null)
                {
                    Turreter_Mini_Bulletbar = Slime_Turreter.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }
                Turreter_Life_Slider.maxValue = TRTC.HP_Max;
                Turreter_Life_Slider.value = TRTC.HP;
                Turreter_Mini_Life_Slider.maxValue = TRTC.HP_Max;
                Turreter_Mini_Life_Slider.value = TRTC.HP;
                // Turret bullet bars are written only after a Turret_Cntr has been cached, maximum
                // before value, to both the HUD bar and the mini bar.
                if (TRC != null)
                {
                    Turreter_Bulletbar.maxValue = TRC.Bullet_Count_Max;
                    Turreter_Bulletbar.value = TRC.Bullet_Count;
                    Turreter_Mini_Bulletbar.maxValue = TRC.Bullet_Count_Max;
                    Turreter_Mini_Bulletbar.value = TRC.Bullet_Count;
                }
            }
            // The Bomber has no weapon child. Its bullet counts come straight from the Bomber
            // controller, so all four of its bars are written on every pass without an optional
            // guard.
            if (Slime_Bomber != null)
            {
                if (BRC == null)
                {
                    BRC = Slime_Bomber.GetComponent<Bomber_Cntr>();
                }
                if (Bomber_Life_Slider == null)
                {
                    Bomber_Life_Slider = GameObject.Find("Bomber_Lifebar").GetComponent<Slider>();
                }
                if (Bomber_Bulletbar == null)
                {
                    Bomber_Bulletbar = GameObject.Find("Bomber_Bulletbar").GetComponent<Slider>();
                }
                if (Bomber_Mini_Life_Slider == null)
                {
                    Bomber_Mini_Life_Slider = Slime_Bomber.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Bomber_Mini_Bulletbar == null)
                {
                    Bomber_Mini_Bulletbar = Slime_Bomber.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }

                Bomber_Life_Slider.maxValue = BRC.HP_Max;
                Bomber_Life_Slider.value = BRC.HP;
                Bomber_Mini_Life_Slider.maxValue = BRC.HP_Max;
                Bomber_Mini_Life_Slider.value = BRC.HP;
                // Bomber bullet bars read the same controller as its HP. A controller reporting 3
                // of 5 bullets sets both bars to maxValue 5 and value 3.
                Bomber_Bulletbar.maxValue = BRC.Bullet_Count_Max;
                Bomber_Bulletbar.value = BRC.Bullet_Count;
                Bomber_Mini_Bulletbar.maxValue = BRC.Bullet_Count_Max;
                Bomber_Mini_Bulletbar.value = BRC.Bullet_Count;
            }
            // The Sworder's second bar shows the sword's own HP rather than bullets. The value
            // comes from a Sword_Cntr on a child named Sword and is shown on sliders named
            // Swordbar.
            if (Slime_Sworder != null)
            {
                if (SRC == null)
                {
                    SRC = Slime_Sworder.GetComponent<Sworder_Cntr>();
                }
                if(Slime_Sworder.transform.Find("Sword") != null)
                {
                    if(SWC == null)
                    {
                        SWC = Slime_Sworder.transform.Find("Sword").GetComponent<Sword_Cntr>();
                    }
                }
                
                if (Sworder_Life_Slider == null)
                {
                    Sworder_Life_Slider = GameObject.Find("Sworder_Lifebar").GetComponent<Slider>();
                }
                // The field is named Sword_Swordbar, but the scene object it is bound to is
                // Sworder_Swordbar. Several later blocks also pair a field prefix with a different
                // scene-object prefix.
                if (Sword_Swordbar == null)
                {
                    Sword_Swordbar = GameObject.Find("Sworder_Swordbar").GetComponent<Slider>();
                }
                if (Sworder_Mini_Life_Slider == null)
                {
                    Sworder_Mini_Life_Slider = Slime_Sworder.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Sword_Mini_Swordbar == null)
                {
                    Sword_Mini_Swordbar = Slime_Sworder.transform.Find("Slime_Default").transform.Find("Swordbar").GetComponent<Slider>();
                }

                // Sworder life bars are written from SRC on every pass, before the optional sword
                // bars.
                Sworder_Life_Slider.maxValue = SRC.HP_Max;
                Sworder_Life_Slider.value = SRC.HP;
                Sworder_Mini_Life_Slider.maxValue = SRC.HP_Max;
                Sworder_Mini_Life_Slider.value = SRC.HP;
                // This guard checks that the Sword child exists on the current pass, rather than
                // testing SWC. The bars are written only while that child is present, and they
                // read the SWC reference cached when the child was first found.
                if(Slime_Sworder.transform.Find("Sword") != null)
                {
                    // Sword bars show SWC.HP against SWC.HP_Max, which is the sword's own health,
                    // not the Sworder's.
                    Sword_Swordbar.maxValue = SWC.HP_Max;
                    Sword_Swordbar.value = SWC.HP;
                    Sword_Mini_Swordbar.maxValue = SWC.HP_Max;
                    Sword_Mini_Swordbar.value = SWC.HP;
                }
                
            }
            // The Shotgunner mirrors the Gunner, with a Shotgun_Cntr on its Gun child. Its fields
            // start with Shotgun_, while the scene objects it searches for start with Shotgunner_.
            if (Slime_Shotgunner != null)
            {
                if (STGNC == null)
                {
                    STGNC = Slime_Shotgunner.GetComponent<Shotgunner_Cntr>();
                }
                if(Slime_Shotgunner.transform.Find("Gun") != null)
                {
                    if(SGC == null)
                    {
                        SGC = Slime_Shotgunner.transform.Find("Gun").GetComponent<Shotgun_Cntr>();
                    }
                }

                if (Shotgunner_Life_Slider == null)
                {
                    Shotgunner_Life_Slider = GameObject.Find("Shotgunner_Lifebar").GetComponent<Slider>();
                }
                if (Shotgun_Bulletbar == null)
                {
                    Shotgun_Bulletbar = GameObject.Find("Shotgunner_Bulletbar").GetComponent<Slider>();
                }
                if (Shotgunner_Mini_Life_Slider == null)
                {
                    Shotgunner_Mini_Life_Slider = Slime_Shotgunner.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Shotgun_Mini_Bulletbar == null)
                {
                    Shotgun_Mini_Bulletbar = Slime_Shotgunner.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }
                Shotgunner_Life_Slider.maxValue = STGNC.HP_Max;
                Shotgunner_Life_Slider.value = STGNC.HP;
                Shotgunner_Mini_Life_Slider.maxValue = STGNC.HP_Max;
                Shotgunner_Mini_Life_Slider.value = STGNC.HP;
                // As with the Sworder, the guard tests for the Gun child on this pass instead of
                // testing SGC. The values are then read from the cached SGC.
                if (Slime_Shotgunner.transform.Find("Gun") != null)
                {
                    Shotgun_Bulletbar.maxValue = SGC.Bullet_Count_Max;
                    Shotgun_Bulletbar.value = SGC.Bullet_Count;
                    Shotgun_Mini_Bulletbar.maxValue = SGC.Bullet_Count_Max;
                    Shotgun_Mini_Bulletbar.value = SGC.Bullet_Count;
                }
            }
            // The AirStriker's Gun child carries a Bazooka_Cntr. Its counts fill fields named
            // Bazooka_, which are bound to scene objects named AirStriker_.
            if (Slime_AirStriker != null)
            {
                if (AIRSTC == null)
                {
                    AIRSTC = Slime_AirStriker.GetComponent<AirStriker_Cntr>();
                }
                if(Slime_AirStriker.transform.Find("Gun") != null)
                {
                    if(BZC == null)
                    {
                        BZC = Slime_AirStriker.transform.Find("Gun").GetComponent<Bazooka_Cntr>();
                    }
                }

                if (AirStriker_Life_Slider == null)
                {
                    AirStriker_Life_Slider = GameObject.Find("AirStriker_Lifebar").GetComponent<Slider>();
                }
                if (Bazooka_Bulletbar == null)
                {
                    Bazooka_Bulletbar = GameObject.Find("AirStriker_Bulletbar").GetComponent<Slider>();
                }
                if (AirStriker_Mini_Life_Slider == null)
                {
                    AirStriker_Mini_Life_Slider = Slime_AirStriker.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Bazooka_Mini_Bulletbar == null)
                {
                    Bazooka_Mini_Bulletbar = Slime_AirStriker.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }

                AirStriker_Life_Slider.maxValue = AIRSTC.HP_Max;
                AirStriker_Life_Slider.value = AIRSTC.HP;
                AirStriker_Mini_Life_Slider.maxValue = AIRSTC.HP_Max;
                AirStriker_Mini_Life_Slider.value = AIRSTC.HP;
                // Bazooka bullet bars update only while the Gun child is found on this pass, using
                // the BZC reference cached from that child.
                if (Slime_AirStriker.transform.Find("Gun") != null)
                {
                    Bazooka_Bulletbar.maxValue = BZC.Bullet_Count_Max;
                    Bazooka_Bulletbar.value = BZC.Bullet_Count;
                    Bazooka_Mini_Bulletbar.maxValue = BZC.Bullet_Count_Max;
                    Bazooka_Mini_Bulletbar.value = BZC.Bullet_Count;
                }
            }
            // The Archer's weapon child is also named Gun but carries a Bow_Cntr. Its bullet bars
            // use Bow_ fields bound to Archer_ scene objects.
            if (Slime_Archer != null)
            {
                if (ARCHC == null)
                {
                    ARCHC = Slime_Archer.GetComponent<Archer_Cntr>();
                }
                if(Slime_Archer.transform.Find("Gun") != null)
                {
                    if(BWC == null)
                    {
                        BWC = Slime_Archer.transform.Find("Gun").GetComponent<Bow_Cntr>();
                    }
                }

                if (Archer_Life_Slider == null)
                {
                    Archer_Life_Slider = GameObject.Find("Archer_Lifebar").GetComponent<Slider>();
                }
                if (Bow_Bulletbar == null)
                {
                    Bow_Bulletbar = GameObject.Find("Archer_Bulletbar").GetComponent<Slider>();
                }
                if (Archer_Mini_Life_Slider == null)
                {
                    Archer_Mini_Life_Slider = Slime_Archer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Bow_Mini_Bulletbar == null)
                {
                    Bow_Mini_Bulletbar = Slime_Archer.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }

                Archer_Life_Slider.maxValue = ARCHC.HP_Max;
                Archer_Life_Slider.value = ARCHC.HP;
                Archer_Mini_Life_Slider.maxValue = ARCHC.HP_Max;
                Archer_Mini_Life_Slider.value = ARCHC.HP;
                // Bow bars are written only while a Gun child exists, reading the counts from the
                // cached BWC.
                if (Slime_Archer.transform.Find("Gun") != null)
                {
                    Bow_Bulletbar.maxValue = BWC.Bullet_Count_Max;
                    Bow_Bulletbar.value = BWC.Bullet_Count;
                    Bow_Mini_Bulletbar.maxValue = BWC.Bullet_Count_Max;
                    Bow_Mini_Bulletbar.value = BWC.Bullet_Count;
                }
            }
            // The RedArcher uses the same Bow_Cntr type as the Archer but keeps it in its own
            // field, RBWC, so the two archers never share a cached bow.
            if (Slime_RedArcher != null)
            {
                if (RARCHC == null)
                {
                    RARCHC = Slime_RedArcher.GetComponent<RedArcher_Cntr>();
                }
                if(Slime_RedArcher.transform.Find("Gun") != null)
                {
                    if(RBWC == null)
                    {
                        RBWC = Slime_RedArcher.transform.Find("Gun").GetComponent<Bow_Cntr>();
                    }
                }

                if (RedArcher_Life_Slider == null)
                {
                    RedArcher_Life_Slider = GameObject.Find("RedArcher_Lifebar").GetComponent<Slider>();
                }
                if (RedBow_Bulletbar == null)
                {
                    RedBow_Bulletbar = GameObject.Find("RedArcher_Bulletbar").GetComponent<Slider>();
                }
                if (RedArcher_Mini_Life_Slider == null)
                {
                    RedArcher_Mini_Life_Slider = Slime_RedArcher.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (RedBow_Mini_Bulletbar == null)
                {
                    RedBow_Mini_Bulletbar = Slime_RedArcher.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }

                RedArcher_Life_Slider.maxValue = RARCHC.HP_Max;
                RedArcher_Life_Slider.value = RARCHC.HP;
                RedArcher_Mini_Life_Slider.maxValue = RARCHC.HP_Max;
                RedArcher_Mini_Life_Slider.value = RARCHC.HP;
                // Red bow bars follow the same rule as the Archer's: they are written only while
                // the Gun child is present on this pass.
                if (Slime_RedArcher.transform.Find("Gun") != null)
                {
                    RedBow_Bulletbar.maxValue = RBWC.Bullet_Count_Max;
                    RedBow_Bulletbar.value = RBWC.Bullet_Count;
                    RedBow_Mini_Bulletbar.maxValue = RBWC.Bullet_Count_Max;
                    RedBow_Mini_Bulletbar.value = RBWC.Bullet_Count;
                }
            }
            // The BigSworder has only a life bar pair. No weapon controller or second bar is
            // looked up for it.
            if (Slime_BigSworder != null)
            {
                if (BIGSWRDER == null)
                {
                    BIGSWRDER = Slime_BigSworder.GetComponent<BigSworder_Cntr>();
                }
                if (BigSworder_Life_Slider == null)
                {
                    BigSworder_Life_Slider = GameObject.Find("BigSworder_Lifebar").GetComponent<Slider>();
                }
                if (BigSworder_Mini_Life_Slider == null)
                {
                    BigSworder_Mini_Life_Slider = Slime_BigSworder.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }

                // Both BigSworder life bars are set from BIGSWRDER, maximum first.
                BigSworder_Life_Slider.maxValue = BIGSWRDER.HP_Max;
                BigSworder_Life_Slider.value = BIGSWRDER.HP;
                BigSworder_Mini_Life_Slider.maxValue = BIGSWRDER.HP_Max;
                BigSworder_Mini_Life_Slider.value = BIGSWRDER.HP;
            }
            // The GunSworder's Sword child carries a GunSword_Cntr whose bullet counts fill the
            // Bulletbar pair. Here the life sliders are looked up before the bullet sliders, which
            // does not change the result, because each lookup is independent.
            if (Slime_GunSworder != null)
            {
                if (GUNSWRDER == null)
                {
                    GUNSWRDER = Slime_GunSworder.GetComponent<GunSworder_Cntr>();
                }
                if(Slime_GunSworder.transform.Find("Sword") != null)
                {
                    if(GUNSWC == null)
                    {
                        GUNSWC = Slime_GunSworder.transform.Find("Sword").GetComponent<GunSword_Cntr>();
                    }
                }
                
                if (GunSworder_Life_Slider == null)
                {
                    GunSworder_Life_Slider = GameObject.Find("GunSworder_Lifebar").GetComponent<Slider>();
                }
                if (GunSworder_Mini_Life_Slider == null)
                {
                    GunSworder_Mini_Life_Slider = Slime_GunSworder.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (GunSworder_Bulletbar == null)
                {
                    GunSworder_Bulletbar = GameObject.Find("GunSworder_Bulletbar").GetComponent<Slider>();
                }
                if (GunSworder_Mini_Bulletbar == null)
                {
                    GunSworder_Mini_Bulletbar = Slime_GunSworder.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
                }

                GunSworder_Life_Slider.maxValue = GUNSWRDER.HP_Max;
                GunSworder_Life_Slider.value = GUNSWRDER.HP;
                GunSworder_Mini_Life_Slider.maxValue = GUNSWRDER.HP_Max;
                GunSworder_Mini_Life_Slider.value = GUNSWRDER.HP;
                // Bullet bars update only while the Sword child is found on this pass. They read
                // from GUNSWC, which was cached from that child.
                if(Slime_GunSworder.transform.Find("Sword") != null)
                {
                    GunSworder_Bulletbar.maxValue = GUNSWC.Bullet_Count_Max;
                    GunSworder_Bulletbar.value = GUNSWC.Bullet_Count;
                    GunSworder_Mini_Bulletbar.maxValue = GUNSWC.Bullet_Count_Max;
                    GunSworder_Mini_Bulletbar.value = GUNSWC.Bullet_Count;
                }
            }
            // The Sickler's second bar shows rage. The Sickle_Cntr on its Sword child is cached in
            // SICKC, separately from the Sickler controller in SICKCER.
            if (Slime_Sickler != null)
            {
                if (SICKCER == null)
                {
                    SICKCER = Slime_Sickler.GetComponent<Sickler_Cntr>();
                }
                if(Slime_Sickler.transform.Find("Sword") != null)
                {
                    if(SICKC == null)
                    {
                        SICKC = Slime_Sickler.transform.Find("Sword").GetComponent<Sickle_Cntr>();
                    }
                }
                
                if (Sickler_Life_Slider == null)
                {
                    Sickler_Life_Slider = GameObject.Find("Sickler_Lifebar").GetComponent<Slider>();
                }
                if (Sickler_Mini_Life_Slider == null)
                {
                    Sickler_Mini_Life_Slider = Slime_Sickler.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Sickler_Ragebar == null)
                {
                    Sickler_Ragebar = GameObject.Find("Sickler_Ragebar").GetComponent<Slider>();
                }
                if (Sickler_Mini_Ragebar == null)
                {
                    Sickler_Mini_Ragebar = Slime_Sickler.transform.Find("Slime_Default").transform.Find("Ragebar").GetComponent<Slider>();
                }

                // Life bars and then rage bars are written on every pass with no guard. Rage and
                // Rage_Max come from SICKCER, and the maximum is set first so a rage above the old
                // maximum is not cut off.
                Sickler_Life_Slider.maxValue = SICKCER.HP_Max;
                Sickler_Life_Slider.value = SICKCER.HP;
                Sickler_Mini_Life_Slider.maxValue = SICKCER.HP_Max;
                Sickler_Mini_Life_Slider.value = SICKCER.HP;
                Sickler_Ragebar.maxValue = SICKCER.Rage_Max;
                Sickler_Ragebar.value = SICKCER.Rage;
                Sickler_Mini_Ragebar.maxValue = SICKCER.Rage_Max;
                Sickler_Mini_Ragebar.value = SICKCER.Rage;
            }
            // The Axer mirrors the Sickler, with Rage and Rage_Max read from the Axer controller.
            if (Slime_Axer != null)
            {
                if (AXRC == null)
                {
                    AXRC = Slime_Axer.GetComponent<Axer_Cntr>();
                }
                // Unlike the other child caches, AXC has no null check. It is looked up again on
                // every pass while the Sword child exists.
                if (Slime_Axer.transform.Find("Sword") != null)
                {
                    AXC = Slime_Axer.transform.Find("Sword").GetComponent<Axe_Cntr>();
                }

                if (Axer_Life_Slider == null)
                {
                    Axer_Life_Slider = GameObject.Find("Axer_Lifebar").GetComponent<Slider>();
                }
                if (Axer_Mini_Life_Slider == null)
                {
                    Axer_Mini_Life_Slider = Slime_Axer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Axer_Ragebar == null)
                {
                    Axer_Ragebar = GameObject.Find("Axer_Ragebar").GetComponent<Slider>();
                }
                if (Axer_Mini_Ragebar == null)
                {
                    Axer_Mini_Ragebar = Slime_Axer.transform.Find("Slime_Default").transform.Find("Ragebar").GetComponent<Slider>();
                }

                // All four Axer bars are written unconditionally from AXRC: life first, then rage.
                Axer_Life_Slider.maxValue = AXRC.HP_Max;
                Axer_Life_Slider.value = AXRC.HP;
                Axer_Mini_Life_Slider.maxValue = AXRC.HP_Max;
                Axer_Mini_Life_Slider.value = AXRC.HP;
                Axer_Ragebar.maxValue = AXRC.Rage_Max;
                Axer_Ragebar.value = AXRC.Rage;
                Axer_Mini_Ragebar.maxValue = AXRC.Rage_Max;
                Axer_Mini_Ragebar.value = AXRC.Rage;
            }
            // The Wizard's second bar is mana. MP and MP_Max come from the Wizard controller,
            // while the Scroll child's Scroll_Cntr is cached separately in SCROLLC.
            if (Slime_Wizard != null)
            {
                if (WIZARDC == null)
                {
                    WIZARDC = Slime_Wizard.GetComponent<Wizard_Cntr>();
                }
                if (Slime_Wizard.transform.Find("Scroll") != null)
                {
                    if (SCROLLC == null)
                    {
                        SCROLLC = Slime_Wizard.transform.Find("Scroll").GetComponent<Scroll_Cntr>();
                    }
                }

                if (Wizard_Life_Slider == null)
                {
                    Wizard_Life_Slider = GameObject.Find("Wizard_Lifebar").GetComponent<Slider>();
                }
                if (Wizard_Mini_Life_Slider == null)
                {
                    Wizard_Mini_Life_Slider = Slime_Wizard.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Wizard_Manabar == null)
                {
                    Wizard_Manabar = GameObject.Find("Wizard_Manabar").GetComponent<Slider>();
                }
                if (Wizard_Mini_Manabar == null)
                {
                    Wizard_Mini_Manabar = Slime_Wizard.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
                }

                Wizard_Life_Slider.maxValue = WIZARDC.HP_Max;
                Wizard_Life_Slider.value = WIZARDC.HP;
                Wizard_Mini_Life_Slider.maxValue = WIZARDC.HP_Max;
                Wizard_Mini_Life_Slider.value = WIZARDC.HP;
                // Mana bars are written unconditionally after the life bars, maximum before value
                // as elsewhere.
                Wizard_Manabar.maxValue = WIZARDC.MP_Max;
                Wizard_Manabar.value = WIZARDC.MP;
                Wizard_Mini_Manabar.maxValue = WIZARDC.MP_Max;
                Wizard_Mini_Manabar.value = WIZARDC.MP;
            }
            // The Icer repeats the Wizard pattern, with its own Scroll_Cntr cache, ICERSCROLLC,
            // and mana read from the Icer controller.
            if (Slime_Icer != null)
            {
                if (ICERC == null)
                {
                    ICERC = Slime_Icer.GetComponent<Icer_Cntr>();
                }
                if (Slime_Icer.transform.Find("Scroll") != null)
                {
                    if (ICERSCROLLC == null)
                    {
                        ICERSCROLLC = Slime_Icer.transform.Find("Scroll").GetComponent<Scroll_Cntr>();
                    }
                }

                if (Icer_Life_Slider == null)
                {
                    Icer_Life_Slider = GameObject.Find("Icer_Lifebar").GetComponent<Slider>();
                }
                if (Icer_Mini_Life_Slider == null)
                {
                    Icer_Mini_Life_Slider = Slime_Icer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Icer_Manabar == null)
                {
                    Icer_Manabar = GameObject.Find("Icer_Manabar").GetComponent<Slider>();
                }
                if (Icer_Mini_Manabar == null)
                {
                    Icer_Mini_Manabar = Slime_Icer.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
                }

                Icer_Life_Slider.maxValue = ICERC.HP_Max;
                Icer_Life_Slider.value = ICERC.HP;
                Icer_Mini_Life_Slider.maxValue = ICERC.HP_Max;
                Icer_Mini_Life_Slider.value = ICERC.HP;
                Icer_Manabar.maxValue = ICERC.MP_Max;
                Icer_Manabar.value = ICERC.MP;
                Icer_Mini_Manabar.maxValue = ICERC.MP_Max;
                Icer_Mini_Manabar.value = ICERC.MP;
            }
            // The Ninja's second bar shows mana from its controller. The Dot_Cntr on its Gun child
            // goes into DOTC, a field the Hunter block below also fills.
            if (Slime_Ninja != null)
            {
                if (NINJAC == null)
                {
                    NINJAC = Slime_Ninja.GetComponent<Ninja_Cntr>();
                }
                if (Slime_Ninja.transform.Find("Gun") != null)
                {
                    if (DOTC == null)
                    {
                        DOTC = Slime_Ninja.transform.Find("Gun").GetComponent<Dot_Cntr>();
                    }
                }

                if (Ninja_Life_Slider == null)
                {
                    Ninja_Life_Slider = GameObject.Find("Ninja_Lifebar").GetComponent<Slider>();
                }
                if (Ninja_Mini_Life_Slider == null)
                {
                    Ninja_Mini_Life_Slider = Slime_Ninja.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Ninja_Manabar == null)
                {
                    Ninja_Manabar = GameObject.Find("Ninja_Manabar").GetComponent<Slider>();
                }
                if (Ninja_Mini_Manabar == null)
                {
                    Ninja_Mini_Manabar = Slime_Ninja.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
                }

                Ninja_Life_Slider.maxValue = NINJAC.HP_Max;
                Ninja_Life_Slider.value = NINJAC.HP;
                Ninja_Mini_Life_Slider.maxValue = NINJAC.HP_Max;
                Ninja_Mini_Life_Slider.value = NINJAC.HP;
                // Ninja mana bars read NINJAC.MP and MP_Max, so they do not depend on whether DOTC
                // was found.
                Ninja_Manabar.maxValue = NINJAC.MP_Max;
                Ninja_Manabar.value = NINJAC.MP;
                Ninja_Mini_Manabar.maxValue = NINJAC.MP_Max;
                Ninja_Mini_Manabar.value = NINJAC.MP;
            }
            if (Slime_Hunter != null)
            {
                if (HUNTERC == null)
                {
                    HUNTERC = Slime_Hunter.GetComponent<Hunter_Cntr>();
                }
                // DOTC is shared with the Ninja block, which runs first. When both members exist
                // and the Ninja has a Gun child, DOTC is already set, so the Hunter's own Dot_Cntr
                // is not looked up.
                if (Slime_Hunter.transform.Find("Gun") != null)
                {
                    if (DOTC == null)
                    {
                        DOTC = Slime_Hunter.transform.Find("Gun").GetComponent<Dot_Cntr>();
                    }
                }

                if (Hunter_Life_Slider == null)
                {
                    Hunter_Life_Slider = GameObject.Find("Hunter_Lifebar").GetComponent<Slider>();
                }
                if (Hunter_Mini_Life_Slider == null)
                {
                    Hunter_Mini_Life_Slider = Slime_Hunter.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
                }
                if (Hunter_Manabar == null)
                {
                    Hunter_Manabar = GameObject.Find("Hunter_Manabar").GetComponent<Slider>();
                }
                if (Hunter_Mini_Manabar == null)
                {
                    Hunter_Mini_Manabar = Slime_Hunter.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
                }

                // Hunter life and mana bars read only the Hunter controller, so they do not depend
                // on which Dot_Cntr DOTC holds.
                Hunter_Life_Slider.maxValue = HUNTERC.HP_Max;
                Hunter_Life_Slider.value = HUNTERC.HP;
                Hunter_Mini_Life_Slider.maxValue = HUNTERC.HP_Max;
                Hunter_Mini_Life_Slider.value = HUNTERC.HP;
                Hunter_Manabar.maxValue = HUNTERC.MP_Max;
                Hunter_Manabar.value = HUNTERC.MP;
                Hunter_Mini_Manabar.maxValue = HUNTERC.MP_Max;
                Hunter_Mini_Manabar.value = HUNTERC.MP;
            }
        }
    }
}
