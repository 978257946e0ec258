/*
 * Runs the title scene: Awake looks up scene objects by name, and Start records each panel's
 * resting position, moves the panels to offset positions, then slides to the screen stored in
 * prefs. GotoScreen is a small state machine on Current_Screen that tweens panels between those
 * two recorded positions, rate-limited by GotoScreenTime, which Update advances. Escape steps back
 * or quits, the audio and data buttons mirror string flags kept in ObscuredPrefs, and Update also
 * scrolls two background clouds in a loop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Text;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Title_Cntr : MonoBehaviour {

    private AudioSource audioSource;

    public Sprite Onstar, Offstar;

    private GameObject MasterAuidoButton;
    public Sprite Master_Audio_On, Master_Audio_Off;

    private GameObject Button_Save;
    private GameObject Button_Load;

    private GameObject Title_Logo, Screen_Big_Menu, Screen_Purchase;

    private Vector3 Title_Logo_Origin_Position, Screen_Big_Menu_Origin_Position, Screen_Purchase_Origin_Position;
    private Vector3 Title_Logo_Second_Position, Screen_Big_Menu_Second_Position, Screen_Purchase_Second_Position;

    /// <summary>
    /// GotoScreenTime starts at 5, above the 0.1 s delay, so the first GotoScreen call from Start
    /// is never ignored.
    /// </summary>
    private float GotoScreenDelay = 0.1f, GotoScreenTime = 5;

    /// <summary>
    /// Starts as "none" so the first transition knows the panels are still at their offset
    /// positions.
    /// </summary>
    private string Current_Screen = "none";

    private GameObject FirstLoadSprite;

    private GameObject Clouds, Cloud_1, Cloud_2;

    /// <summary>
    /// Each named object must exist in the scene, since the lookups are dereferenced without
    /// checks; running them in Awake makes them ready before Start uses them.
    /// </summary>
    void Awake() {

        //타이틀 로고 및 각 화면 위치값 처리
        Screen_Big_Menu = GameObject.Find("Screen_Big_Menu");
        Title_Logo = GameObject.Find("Title_Logo");
        Screen_Purchase = GameObject.Find("Screen_Purchase");

        //오디오 버튼
        MasterAuidoButton = GameObject.Find("Button_Master_Audio");


        //배경 구름
        Clouds = GameObject.Find("Clouds");
        Cloud_1 = Clouds.transform.FindChild("Cloud_1").gameObject;
        Cloud_2 = Clouds.transform.FindChild("Cloud_2").gameObject;

        //초기값 설정용 오디오소스 체크
        audioSource = GameObject.Find("Main_Bgm").GetComponent<AudioSource>();

        //저장 버튼 활성화로
        Button_Save = Screen_Big_Menu.transform.FindChild("Button_Save").gameObject;
        Button_Load = Screen_Big_Menu.transform.FindChild("Button_Load").gameObject;
    }

    /// <summary>
    /// Order matters: origin positions must be captured before SetSecondPosition moves the panels
    /// away, and both must be known before GotoScreen tweens between them.
    /// </summary>
    void Start() {

        Screen.sleepTimeout = -1;

        //나버 여부 처리
        ObscuredPrefs.SetString("Naver_YN", "Y");

        //오디오 리스너 설정
        SetAudioListener();

        //타이틀 로고 및 화면별 원점 초기값 기억
        OriginPositionCheck();

        //각 화면의 2차 위치 설정
        SetSecondPosition();

        //저장된 상황에 따라 화면 설정
        GotoScreen(ObscuredPrefs.GetString("Title_ViewScreen"));

        //배속 초기화
        Time.timeScale = 1f;

        FirstLoadSprite = GameObject.Find("FirstLoadSprite");
        DontDestroyOnLoad(FirstLoadSprite);

        // A copy kept alive by DontDestroyOnLoad from an earlier visit makes two objects carry the
        // tag; the second one found is destroyed and the first is kept across loads.
        if (GameObject.FindGameObjectsWithTag("FirstLoadSprite").Length > 1) {

            Destroy(GameObject.FindGameObjectsWithTag("FirstLoadSprite")[1]);
            DontDestroyOnLoad(GameObject.FindGameObjectsWithTag("FirstLoadSprite")[0]);
        }

        //초기값 설정시 오디오 셋팅
        Common.AudioVolumeSetting();

        //저장데이터 버튼 설정
        DataButtonSetting();
    }

    void Update() {

        //입력처리
        if (Input.GetKeyUp(KeyCode.Escape)) {

            Escape();
        }

        //각종 처리
        GotoScreenTime += 1 * Time.deltaTime;

        Cloud_1.transform.localPosition += new Vector3(0.5f * Time.deltaTime, 0f, 0f);
        Cloud_2.transform.localPosition += new Vector3(0.5f * Time.deltaTime, 0f, 0f);

        // Both clouds drift right at 0.5 local units per second; past x = 150 a cloud jumps back
        // to x = 4, keeping its y, so one pass takes about 292 seconds.
        if (Cloud_1.transform.localPosition.x > 150f) {

            Cloud_1.transform.localPosition = new Vector3(4, Cloud_1.transform.localPosition.y, 0f);
        }

        if (Cloud_2.transform.localPosition.x > 150f) {

            Cloud_2.transform.localPosition = new Vector3(4, Cloud_2.transform.localPosition.y, 0f);
        }

    }

    private void DataButtonSetting() {

        // Exactly one of Save and Load is visible: a stored "Y" shows Save, and any other value,
        // including unset, shows Load.
        if (ObscuredPrefs.GetString("Data_Save_YN").Equals("Y") == true) {

            //저장 버튼만 활성화
            Button_Save.SetActive(true);

            //load 버튼 비활성화
            Button_Load.SetActive(false);
        }
        else {
            //저장 버튼 비활성화
            Button_Save.SetActive(false);

            //load 버튼 활성화
            Button_Load.SetActive(true);
        }
    }


    //오디오 리스너 처리
    void SetAudioListener() {

        // An unset flag counts as ON, so audio is enabled on a first run.
        if (ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty) {

            MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_On;
            AudioListener.volume = 1f;
        }
        else {
            MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_Off;
            AudioListener.volume = 0f;
        }
    }


    //최초 포지션 값을 체크
    void OriginPositionCheck() {

        Title_Logo_Origin_Position = Title_Logo.transform.position;
        Screen_Big_Menu_Origin_Position = Screen_Big_Menu.transform.position;
        Screen_Purchase_Origin_Position = Screen_Purchase.transform.position;
    }


    //두번째 포지션 값을 설정
    void SetSecondPosition() {

        // The logo is parked 10 units up, the menu 10 down and the purchase panel 15 to the right;
        // these shifted positions become the second positions.
        Title_Logo.transform.position = Title_Logo_Origin_Position + new Vector3(0, 10, 0);
        Screen_Big_Menu.transform.position = Screen_Big_Menu_Origin_Position + new Vector3(0, -10, 0);
        Screen_Purchase.transform.position = Screen_Purchase_Origin_Position + new Vector3(15, 0, 0);

        Title_Logo_Second_Position = Title_Logo.transform.position;
        Screen_Big_Menu_Second_Position = Screen_Big_Menu.transform.position;
        Screen_Purchase_Second_Position = Screen_Purchase.transform.position;
    }

    //각 화면으로의 이동 처리
    public void GotoScreen(string Screen) {

        // Calls less than 0.1 s after the previous call are ignored, and the timer at the end is
        // reset on every call, accepted or not.
        if (GotoScreenTime > GotoScreenDelay) {

            switch (Screen) {

                // An empty string is what Start passes when nothing is stored; from "none" it
                // slides logo and menu in to their origins, and from any other screen it only sets
                // the state.
                case "":

                    switch (Current_Screen) {

                        case "none":

                            Title_Logo.transform.DOMove(Title_Logo_Origin_Position, 0.5f, false);
                            Screen_Big_Menu.transform.DOMove(Screen_Big_Menu_Origin_Position, 0.5f, false);

                            break;

                        default:

                            break;
                    }

                    Current_Screen = "TitleScreen";

                    break;

                case "TitleScreen":

                    switch (Current_Screen) {

                        // Only logo and menu are tweened here; coming from "none" just sets the
                        // state.
                        case "PurchaseScreen":

                            Title_Logo.transform.DOMove(Title_Logo_Origin_Position, 0.5f, false);
                            Screen_Big_Menu.transform.DOMove(Screen_Big_Menu_Origin_Position, 0.5f, false);

                            break;

                        case "none":

                            break;
                    }

                    Current_Screen = "TitleScreen";

                    break;

                case "PurchaseScreen":

                    switch (Current_Screen) {

                        // Panels move only when leaving the title screen: logo and menu go to
                        // their offset positions and the purchase panel slides in from 15 units
                        // right.
                        case "TitleScreen":

                            Title_Logo.transform.DOMove(Title_Logo_Second_Position, 0.5f, false);
                            Screen_Big_Menu.transform.DOMove(Screen_Big_Menu_Second_Position, 0.5f, false);
                            Screen_Purchase.transform.DOMove(Screen_Purchase_Origin_Position, 0.5f, false);

                            break;
                    }

                    Current_Screen = "PurchaseScreen";

                    break;
            }

            //한번 전이후 다음 전이를 위해 초기화 처리
            ObscuredPrefs.SetString("Title_ViewScreen", string.Empty);
        }

        GotoScreenTime = 0;
    }

    //Esc 키 처리
    void Escape() {

        // Escape quits from the title screen, returns from the purchase screen to the title, and
        // does nothing while Current_Screen is still "none".
        switch (Current_Screen) {

            case "TitleScreen":

                Game_Exit();
                break;

            case "PurchaseScreen":

                GotoScreen("TitleScreen");
                break;
        }

    }

    public void PositionScreenLoad() {

        ObscuredPrefs.SetString("GotoPosition_YN", "Y");
        SceneManager.LoadScene("Loading_1");
    }

    //게임 끝내기
    public void Game_Exit() {

        Application.Quit();
    }

    //마스터 오디오 버튼 처리
    public void MasterAudioOnOff() {

        // Toggles the stored flag, treating unset as ON so the first press turns audio OFF; it
        // swaps only the sprite and the flag, then calls Common.AudioVolumeSetting.
        if (ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty) {

            MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_Off;
            ObscuredPrefs.SetString("Master_Audio_OnOff", "OFF");
        }
        else {
            MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_On;
            ObscuredPrefs.SetString("Master_Audio_OnOff", "ON");
        }

        Common.AudioVolumeSetting();
    }
}
