/*
 * Handles a tap on a slime portrait on the defence position screen, either putting that slime into
 * a slot picked earlier or toggling which portrait is highlighted. A lock check runs first: a
 * locked slime makes the princess speak through SendMessage and, when it can be bought, opens a
 * buy window, and the method returns there. When a slot is held in FirstSelectedObject and
 * Current_State is "Second", the slot gets the slime type, the sprite and the per-type
 * "_Selected_YN" flag, and the screen goes back to "First". Without a slot, a placed slime is
 * released through CancelPortrait; otherwise the slime becomes SelectedPortrait. The highlight
 * coroutine is then restarted or stopped to match. The flags, SelectedPortrait, Current_State and
 * the arr list are shared class state.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Type must match one of the case labels. Any other unlocked value skips both switches. In
	/// slot mode it then only resets the screen, and in portrait mode it only runs the highlight
	/// toggle at the end.
	/// </summary>
	public void ClickPortrait (string Type) {
		// 잠금 확인
		string LockTag = Common.LockCheck(Type);
		if (!LockTag.Equals("true")) {
			// 잠겨있으면
			if (LockTag.Equals("buy")) {
				// arr is one list reused for every princess line: element 0 is the mood ("Cry" or
				// "Normal") and element 1 is the text. It is cleared first so that old entries are
				// not sent along.
				arr.Clear();
				arr.Add("Cry");
				arr.Add(LC.GetText("princess_chat_6"));
				// SendMessage calls any method named Say on the components of Chat_Princess and
				// passes this list instance.
				Chat_Princess.SendMessage("Say", arr);

				// The buy window opens after the princess line, and the return leaves slots, flags
				// and highlight untouched.
				OpenBuyConfirmWindow(Type);
				return;
			} else {
				arr.Clear();
				arr.Add("Normal");
				// LockCheck is called again to build the text. For example, a return value X gives
				// chat_1 + " " + X + chat_2.
				arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
				Chat_Princess.SendMessage("Say", arr);
				return;
			}
		}
		// 슬라임을 선택
		// FirstSelectedObject가 존재하냐 아니냐에 따라 두번 선택이냐 한번 선택이냐로 나눔
		string BeforeSelectedPortrait = SelectedPortrait; // 이전에 선택한 슬라임인지 체크하기위해 잠깐 저장
		// A non-null FirstSelectedObject means a slot was tapped before this portrait, so this
		// click fills that slot and does not touch the portrait highlight.
		if (this.FirstSelectedObject != null) {
			// 슬롯이 먼저 선택된 상태에서 슬라임이 선택되었을때 슬롯을 수정
			// 가장 먼저 선택된 슬롯을 수정한다.
			// 슬라임 이미지 동일하게 바꾸기
			Slot_Cntr slotTmp = FirstSelectedObject.GetComponent<Slot_Cntr>(); // 슬라임 타입 넣어주기용 임시
			// Only the "Second" state fills the slot. In any other state this branch does nothing,
			// not even the reset below.
			if (Current_State == "Second") {
				switch (Type) {
					case "Defender":
						// The "_Selected_YN" flag keeps each slime type in at most one slot. If
						// the flag is already "Y", the slot stays as it was, but the reset below
						// still runs.
						if (Defender_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Defender_Selected_YN = "Y";
							// The slot image takes the matching Icon_ sprite. The same three steps
							// repeat for every type in this switch.
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Defender;
						}
						break;
					case "Gunner":
						if (Gunner_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Gunner_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Gunner;
						}
						break;
					case "Sniper":
						if (Sniper_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Sniper_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Sniper;
						}
						break;
					case "Turreter":
						if (Turreter_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Turreter_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Turreter;
						}
						break;
					case "Bomber":
						if (Bomber_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Bomber_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Bomber;
						}
						break;
					case "Sworder":
						if (Sworder_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Sworder_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Sworder;
						}
						break;
					case "Shotgunner":
						if (Shotgunner_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Shotgunner_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Shotgunner;
						}
						break;
					case "AirStriker":
						if (AirStriker_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							AirStriker_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_AirStriker;
						}
						break;
					case "Archer":
						if (Archer_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Archer_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Archer;
						}
						break;
					case "RedArcher":
						if (RedArcher_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							RedArcher_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_RedArcher;
						}
						break;
					case "BigSworder":
						if (BigSworder_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							BigSworder_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_BigSworder;
						}
						break;
					case "GunSworder":
						if (GunSworder_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							GunSworder_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_GunSworder;
						}
						break;
					case "Sickler":
						if (Sickler_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Sickler_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Sickler;
						}
						break;
					case "Axer":
						if (Axer_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Axer_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Axer;
						}
						break;
					case "Wizard":
						if (Wizard_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Wizard_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Wizard;
						}
						break;
					case "Icer":
						if (Icer_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Icer_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Icer;
						}
						break;
					case "Ninja":
						if (Ninja_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Ninja_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Ninja;
						}
						break;
					case "Hunter":
						if (Hunter_Selected_YN != "Y") {
							slotTmp.Slot_State = Type;
							Hunter_Selected_YN = "Y";
							FirstSelectedObject.GetComponent<Image>().sprite = Icon_Hunter;
						}
						break;
				}
				// The reset runs whether or not the slot changed: the state goes back to "First"
				// and SlotControl gets "All_Normal". CheckSlotState and SettingSlimeButton run
				// after the flag change, so they see the new value.
				Current_State = "First";
				SlotControl("All_Normal");
				CheckSlotState();
				SettingSlimeButton();
			}
		} else {
			// 슬롯이 선택되지 않은상태에서 슬라임이 선택되었을때 슬라임 툴팁을 올림
			switch (Type) {
				case "Defender":
					// Defender and Gunner skip the second lock test that the other cases make. An
					// unplaced slime becomes the selected portrait. A placed one ("Y") is
					// released: its flag goes to "N", SettingSlimeButton runs with that flag, then
					// CancelPortrait gets the type, and SelectedPortrait keeps its old value.
					if (this.Defender_Selected_YN != "Y") {
						SelectedPortrait = Type;
					} else {
						Defender_Selected_YN = "N";
						SettingSlimeButton();
						CancelPortrait(Type);
					}
					break;
				case "Gunner":
					if (this.Gunner_Selected_YN != "Y") {
						SelectedPortrait = Type;
					} else {
						Gunner_Selected_YN = "N";
						SettingSlimeButton();
						CancelPortrait(Type);
					}
					break;
				case "Sniper":
					// This is the same lock test as at the top. When it reports locked, the
					// princess line is sent and the method returns before the highlight code, so
					// SelectedPortrait stays as it was.
					if (Common.LockCheck("Sniper").Equals("true")) {
						if (Sniper_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Sniper_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Sniper") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Turreter":
					if (Common.LockCheck("Turreter").Equals("true")) {
						if (Turreter_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Turreter_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Turreter") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Bomber":
					if (Common.LockCheck("Bomber").Equals("true")) {
						if (Bomber_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Bomber_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Bomber") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Sworder":
					if (Common.LockCheck("Sworder").Equals("true")) {
						if (Sworder_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Sworder_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Sworder") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Shotgunner":
					if (Common.LockCheck("Shotgunner").Equals("true")) {
						if (Shotgunner_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Shotgunner_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Shotgunner") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "AirStriker":
					if (Common.LockCheck("AirStriker").Equals("true")) {
						if (AirStriker_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							AirStriker_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("AirStriker") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Archer":
					if (Common.LockCheck("Archer").Equals("true")) {
						if (Archer_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Archer_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Archer") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "RedArcher":
					if (Common.LockCheck("RedArcher").Equals("true")) {
						if (RedArcher_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							RedArcher_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("RedArcher") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "BigSworder":
					if (Common.LockCheck("BigSworder").Equals("true")) {
						if (BigSworder_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							BigSworder_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("BigSworder") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "GunSworder":
					if (Common.LockCheck("GunSworder").Equals("true")) {
						if (GunSworder_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							GunSworder_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("GunSworder") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Sickler":
					if (Common.LockCheck("Sickler").Equals("true")) {
						if (Sickler_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Sickler_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Sickler") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Axer":
					if (Common.LockCheck("Axer").Equals("true")) {
						if (Axer_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Axer_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Axer") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Wizard":
					if (Common.LockCheck("Wizard").Equals("true")) {
						if (Wizard_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Wizard_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Wizard") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Icer":
					if (Common.LockCheck("Icer").Equals("true")) {
						if (Icer_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Icer_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Icer") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Ninja":
					if (Common.LockCheck("Ninja").Equals("true")) {
						if (Ninja_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Ninja_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Ninja") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				case "Hunter":
					if (Common.LockCheck("Hunter").Equals("true")) {
						if (Hunter_Selected_YN != "Y") {
							SelectedPortrait = Type;
						} else {
							Hunter_Selected_YN = "N";
							SettingSlimeButton();
							CancelPortrait(Type);
						}
					} else {
						// 잠겨있으면
						arr.Clear();
						arr.Add("Normal");
						arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Hunter") + LC.GetText("princess_chat_2"));
						Chat_Princess.SendMessage("Say", arr);
						return;
					}
					break;
				}
			// Compares the portrait with the value saved before the switch, to choose between
			// moving the highlight and clearing it.
			if (this.SelectedPortrait != BeforeSelectedPortrait) {
				if (BeforeSelectedPortrait != string.Empty) {
					// The string overloads of StopCoroutine and StartCoroutine are used together.
					// StopCoroutine by name only stops runs that were started by name, as here.
					StopCoroutine("IE_ShowSelectedPortrait");
					// DOFade(1f, 0) sets the old button's alpha back to full at once. The button
					// is found by name, e.g. "Archer" gives "Button_Archer_Position". If no active
					// object has that name, Find returns null and GetComponent throws.
					GameObject.Find("Button_" + BeforeSelectedPortrait + "_Position").GetComponent<Image>().DOFade(1f, 0);
				}
				// Starts the highlight for the new SelectedPortrait. On the first pick the saved
				// value is empty, so no earlier button needs restoring.
				StartCoroutine("IE_ShowSelectedPortrait");
			} else {
				// Reached when the same unplaced portrait is clicked twice, or when a placed slime
				// was released without changing SelectedPortrait. Example: SelectedPortrait is
				// "Gunner" and a placed Defender is clicked. Defender's flag becomes "N" and
				// SelectedPortrait stays "Gunner", so Gunner's highlight is stopped and cleared.
				if (this.SelectedPortrait != string.Empty) {
					StopCoroutine("IE_ShowSelectedPortrait");
					GameObject.Find("Button_" + SelectedPortrait + "_Position").GetComponent<Image>().DOFade(1f, 0);
					// An empty string means no portrait is selected; the checks above compare with
					// string.Empty, not null.
					SelectedPortrait = string.Empty;
				}
			}
		}
	}
	
}
