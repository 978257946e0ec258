/*
 * Builds scripted dialogue lists for god characters and drives the on-screen combo counter for the
 * stage controller. GodChat reads the selected god number and stage from ObscuredPrefs and
 * combines them with the shared Enemy_God_No field. It returns an ArrayList in which the colour
 * marker strings "White" and "Red" are interleaved with localized lines fetched through
 * LC.GetText. ComboText and ResetComboCount share Combo_Count, MaxCombo, Combo_Class and the two
 * combo Text fields: each hit raises the count and regrades the class, and a reset folds the
 * finished streak into MaxCombo before zeroing the count. NextWave hands control to the wave
 * manager by method name.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/*스테이지 내부 매니저*/
public partial class Stage_Cntr : MonoBehaviour
{


    /*대화들*/
    public ArrayList GodChat ()
    {
        // Creates a new list on each call, so a caller can keep or change the result without
        // affecting later calls. The content is chosen by checks made in order. Enemy_God_No equal
        // to -1 selects title-screen lines for the player's own god. Otherwise the hidden-stage
        // check comes first. After that, player god 0 gets a separate script for each enemy, and
        // every other player god gets one shared script that includes its name. Markers and text
        // lines are both plain strings, so a consumer can tell them apart only by value.
        ArrayList tmp = new ArrayList ();

        // Read once at the top because both the title-screen switch and the in-stage branches
        // depend on it; the value comes from the "Selected_God_No" pref, not from a parameter.
        int Selected_God_No = ObscuredPrefs.GetInt ("Selected_God_No");

        tmp.Clear ();

        // -1 is the value the existing comment ties to the title screen. Any other value goes to
        // the in-stage branch, including enemy numbers that have no case there.
        if (Enemy_God_No.Equals (-1)) //타이틀 화면.
        {
            // Exactly one marker is added before the switch, so every title-screen list starts
            // with "White" followed by one or two lines. A god number with no case, such as 55 or
            // anything above 57, returns a list holding only this marker.
            tmp.Add ("White");
            // Each case maps a god number to its own fixed text keys. Cases 0 to 44 use keys
            // god_chat_0 through god_chat_77 in sequence; from case 45 on, the keys come from the
            // new_ range and skip numbers. A new entry therefore needs a key that already exists
            // in the localization table, not the next number in either range.
            switch (Selected_God_No)
            {
                case 0 : //성기사
                    tmp.Add (LC.GetText ("god_chat_0"));
                    tmp.Add (LC.GetText ("god_chat_1"));
                    break;
                case 1 : //애확
                    tmp.Add (LC.GetText ("god_chat_2"));
                    tmp.Add(LC.GetText ("god_chat_3"));
                    break;
                case 2 : //빠마
                    tmp.Add(LC.GetText ("god_chat_4"));
                    break;
                case 3 : //속칭폐급
                    tmp.Add(LC.GetText ("god_chat_5"));
                    tmp.Add(LC.GetText ("god_chat_6"));
                    break;
                case 4 : //딘뚜딘뚜
                    tmp.Add(LC.GetText ("god_chat_7"));
                    tmp.Add(LC.GetText ("god_chat_8"));
                    break;
                case 5 : //건방짐
                    tmp.Add(LC.GetText ("god_chat_9"));
                    tmp.Add(LC.GetText ("god_chat_10"));
                    break;
                case 6 : //아토즈
                    tmp.Add(LC.GetText ("god_chat_11"));
                    tmp.Add(LC.GetText ("god_chat_12"));
                    break;
                case 7 : //하극상
                    tmp.Add(LC.GetText ("god_chat_13"));
                    tmp.Add(LC.GetText ("god_chat_14"));
                    break;
                case 8 : //구글본사
                    tmp.Add(LC.GetText ("god_chat_15"));
                    tmp.Add(LC.GetText ("god_chat_16"));
                    break;
                case 9 : //현직자
                    tmp.Add(LC.GetText ("god_chat_17"));
                    tmp.Add(LC.GetText ("god_chat_18"));
                    break;
                case 10 : //현직자2
                    tmp.Add(LC.GetText ("god_chat_19"));
                    tmp.Add(LC.GetText ("god_chat_20"));
                    break;
                case 11 : //현직자3
                    tmp.Add(LC.GetText ("god_chat_21"));
                    tmp.Add(LC.GetText ("god_chat_22"));
                    break;
                case 12 : //불가촉천만
                    tmp.Add(LC.GetText ("god_chat_23"));
                    tmp.Add(LC.GetText ("god_chat_24"));
                    break;
                case 13 : //언팔러
                    tmp.Add(LC.GetText ("god_chat_25"));
                    tmp.Add(LC.GetText ("god_chat_26"));
                    break;
                case 14 : //빌런
                    tmp.Add(LC.GetText ("god_chat_27"));
                    break;
                case 15 : //찍먹
                    tmp.Add(LC.GetText ("god_chat_28"));
                    break;
                case 16 : //진짜빌런
                    tmp.Add(LC.GetText ("god_chat_29"));
                    break;
                case 17 : //멍해
                    tmp.Add(LC.GetText ("god_chat_30"));
                    tmp.Add(LC.GetText ("god_chat_31"));
                    break;
                case 18 : //진짜빌런2
                    tmp.Add(LC.GetText ("god_chat_32"));
                    break;
                case 19 : //관리자
                    tmp.Add(LC.GetText ("god_chat_33"));
                    tmp.Add(LC.GetText ("god_chat_34"));
                    break;
                case 20 : //4만원
                    tmp.Add(LC.GetText ("god_chat_35"));
                    break;
                case 21 :
                    tmp.Add(LC.GetText ("god_chat_36"));
                    tmp.Add(LC.GetText ("god_chat_37"));
                    break;
                case 22 : //억만장자
                    tmp.Add(LC.GetText ("god_chat_38"));
                    break;
                case 23 : //탐욕
                    tmp.Add(LC.GetText ("god_chat_39"));
                    break;
                case 24 : //선별
                    tmp.Add(LC.GetText ("god_chat_40"));
                    break;
                case 25 : //1%
                    tmp.Add(LC.GetText ("god_chat_41"));
                    tmp.Add(LC.GetText ("god_chat_42"));
                    break;
                case 26 : //사유
                    tmp.Add(LC.GetText ("god_chat_43"));
                    break;
                case 27 : //전무
                    tmp.Add(LC.GetText ("god_chat_44"));
                    tmp.Add(LC.GetText ("god_chat_45"));
                    break;
                case 28 : //찻잔
                    tmp.Add(LC.GetText ("god_chat_46"));
                    tmp.Add(LC.GetText ("god_chat_47"));
                    break;
                case 29 : //대사실패
                    tmp.Add(LC.GetText ("god_chat_48"));
                    tmp.Add(LC.GetText ("god_chat_49"));
                    break;
                case 30 : //One Way
                    tmp.Add(LC.GetText ("god_chat_50"));
                    break;
                case 31 : //고인물2
                    tmp.Add(LC.GetText ("god_chat_51"));
                    break;
                case 32 : //고양이
                    tmp.Add(LC.GetText ("god_chat_52"));
                    tmp.Add(LC.GetText ("god_chat_53"));
                    break;
                case 33 : //고양이2
                    tmp.Add(LC.GetText ("god_chat_54"));
                    tmp.Add(LC.GetText ("god_chat_55"));
                    break;
                case 34 : //급식메이드
                    tmp.Add(LC.GetText ("god_chat_56"));
                    tmp.Add(LC.GetText ("god_chat_57"));
                    break;
                case 35 : //뱀파이어hts
                    tmp.Add(LC.GetText ("god_chat_58"));
                    tmp.Add(LC.GetText ("god_chat_59"));
                    break;
                case 36 : //고양이3
                    tmp.Add(LC.GetText ("god_chat_60"));
                    tmp.Add(LC.GetText ("god_chat_61"));
                    break;
                case 37 : //고양이4
                    tmp.Add(LC.GetText ("god_chat_62"));
                    tmp.Add(LC.GetText ("god_chat_63"));
                    break;
                case 38 : //기면증
                    tmp.Add(LC.GetText ("god_chat_64"));
                    tmp.Add(LC.GetText ("god_chat_65"));
                    break;
                case 39 :
                    tmp.Add(LC.GetText ("god_chat_66"));
                    tmp.Add(LC.GetText ("god_chat_67"));
                    break;
                case 40 : //역갤러
                    tmp.Add(LC.GetText ("god_chat_68"));
                    tmp.Add(LC.GetText ("god_chat_69"));
                    break;
                case 41 : //게이머
                    tmp.Add(LC.GetText ("god_chat_70"));
                    tmp.Add(LC.GetText ("god_chat_71"));
                    break;
                case 42 : //백수3
                    tmp.Add(LC.GetText ("god_chat_72"));
                    tmp.Add(LC.GetText ("god_chat_73"));
                    break;
                case 43 : //진인나간2
                    tmp.Add(LC.GetText ("god_chat_74"));
                    tmp.Add(LC.GetText ("god_chat_75"));
                    break;
                case 44 : //이등병
                    tmp.Add(LC.GetText ("god_chat_76"));
                    tmp.Add(LC.GetText ("god_chat_77"));
                    break;
                case 45 : //우리집 고양이는 찡찡이
                    tmp.Add(LC.GetText ("new_73"));
                    tmp.Add(LC.GetText ("new_74"));
                    break;
                case 46 : //냥냥냥
                    tmp.Add(LC.GetText ("new_75"));
                    break;
                case 47 : //취준생
                    tmp.Add(LC.GetText ("new_76"));
                    break;
                case 48 : //악마
                    tmp.Add(LC.GetText ("new_96"));
                    break;
                case 49 : //은인
                    tmp.Add(LC.GetText ("new_97"));
                    break;
                case 50 : //불가사의
                    tmp.Add(LC.GetText ("new_98"));
                    break;
                case 51 : //갓자
                    tmp.Add(LC.GetText ("new_99"));
                    break;
                case 52 : //임금
                    tmp.Add(LC.GetText ("new_100"));
                    break;
                case 53 : //무직
                    tmp.Add(LC.GetText ("new_113"));
                    break;
                case 54 : //한자
                    tmp.Add(LC.GetText ("new_114"));
                    break;
                // The case numbers jump from 54 to 56, so 55 matches nothing and its list holds
                // only the "White" marker.
                case 56 : //스탠
                    tmp.Add(LC.GetText ("new_115"));
                    break;
                case 57 : //프1
                    tmp.Add(LC.GetText ("new_116"));
                    break;
            }
        }
        else //스테이지 중
        {
            // Read only on the in-stage path, where the stage number decides whether the
            // hidden-stage exchange replaces the normal dialogue.
            int Current_Stage = ObscuredPrefs.GetInt ("Selected_Stage");

            // This test comes before the player-god test, so on that stage the same four-line
            // exchange is returned for every selected god as long as "God_46_YN" is not "Y". Both
            // conditions must hold. Once the flag is "Y", that stage falls through to the normal
            // branches like any other stage.
            if (Current_Stage.Equals (Data_Manager_Cntr.HiddenGodStage_1) && !ObscuredPrefs.GetString ("God_46_YN").Equals ("Y")) //히바른 하베스트
            {
                // Each marker here is followed by one line, giving a strict Red, White, Red, White
                // exchange.
                tmp.Add ("Red");
                tmp.Add (LC.GetText ("new_82"));
                tmp.Add ("White");
                tmp.Add (LC.GetText ("new_83"));
                tmp.Add ("Red");
                tmp.Add (LC.GetText ("new_84"));
                tmp.Add ("White");
                tmp.Add (LC.GetText ("new_85"));
            }
            else if (Selected_God_No.Equals (0)) //인게임에서 성기사 선택 시
            {
                // Only player god 0 has a script for each enemy, selected by Enemy_God_No. Most
                // scripts open with "Red" and alternate; cases 19 to 23 open with "White" instead.
                // Case 0, and any enemy number above 44 or below -1, adds nothing, so the list
                // comes back empty.
                switch (Enemy_God_No)
                {
                    // Nothing is added for this enemy, so GodChat returns an empty list here.
                    case 0 : //국가공무원
                        break;
                    case 1 : //문어옥타코
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_78"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_79"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_80"));
                        break;
                    case 2 : //복면의 자객
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_81"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_82"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_83"));
                        break;
                    case 3 : //진다봄
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_84"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_85"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_86"));
                        break;
                    case 4 : //식당도우미
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_87"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_88"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_89"));
                        tmp.Add ("White");
                        // A literal dotted string is added instead of a localized key, so this
                        // line is the same in every language.
                        tmp.Add (".....................");
                        break;
                    case 5 : //2억짜리 폭탄 (PK 관리자)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_90"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_91"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_92"));
                        break;
                    case 6 : //신기루 (어쌔신 레이드 연마장 보스)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_93"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_94"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_95"));
                        break;
                    case 7 : //힐러 (특별한 쌍둥이 무사)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_96"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_97"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_98"));
                        break;
                    case 8 : //주화입마 (어쌔신 레이드 사찰 보스)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_99"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_100"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_101"));
                        // Two lines can follow one marker, as they do here, so a consumer cannot
                        // assume that markers and lines strictly alternate.
                        tmp.Add (LC.GetText ("god_chat_102"));
                        break;
                    case 9 : //추적자 (주클렌마)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_103"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_104"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_105"));
                        tmp.Add (LC.GetText ("god_chat_106"));
                        break;
                    case 10 : //계약자 (자유연합 손님)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_107"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_108"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_109"));
                        tmp.Add (LC.GetText ("god_chat_110"));
                        break;
                    case 11 : //배교자 (특별한 쌍둥이 무당)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_111"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_112"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_113"));
                        break;
                    case 12 : //싹쓸이 (산적단)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_114"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_115"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_116"));
                        tmp.Add (LC.GetText ("god_chat_117"));
                        break;
                    case 13 : //운명 (어쌔신 레이드 객잔, 열사용 폭탄)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_118"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_119"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_120"));
                        tmp.Add (LC.GetText ("god_chat_121"));
                        break;
                    case 14 : //너 (어쌔신 레이드 열사 보상)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_122"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_123"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_124"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_125"));
                        break;
                    case 15 : //섬광 (달빛지킴이)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_126"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_127"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_128"));
                        break;
                    case 16 : //녹염 (불쌍해 보이는 불량배)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_129"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_130"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_131"));
                        break;
                    case 17 : //파수꾼 (특별한 쌍둥이 술사)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_132"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_133"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_134"));
                        break;
                    case 18 : //x (특별한 쌍둥이 주인공)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_135"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_136"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_137"));
                        break;
                    case 19 : //펑키 (PK 특별한 쌍둥이)
                        // This case and cases 20 to 23 open with "White" rather than "Red", so the
                        // first marker of a script is not fixed.
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_138"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_139"));
                        tmp.Add ("White");
                        break;
                    case 20 : //원죄 (60화 보스)
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_140"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_141"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_142"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_143"));
                        tmp.Add (LC.GetText ("god_chat_144"));
                        tmp.Add (LC.GetText ("god_chat_145"));
                        break;
                    case 21 : //님프 (특별한 쌍둥이 무희)
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_146"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_147"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_148"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_149"));
                        break;
                    case 22 : //총총이 (72화 보스)
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_150"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_151"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_152"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_153"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_154"));
                        break;
                    // This is the longest script in the switch: several markers, with two Red
                    // lines in a row before the final White line.
                    case 23 : //폭주기관차 (100화 보스)
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_155"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_156"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_157"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_158"));
                        tmp.Add (LC.GetText ("god_chat_159"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_160"));
                        break;
                    case 24 : //용사 (수련의 끝 보스)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_161"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_162"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_163"));
                        break;
                    case 25 : //겨울철 민들레 (보스 달빛비에 젖은)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_164"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_165"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_166"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_167"));
                        break;
                    case 26 : //심연의 악마 (보스)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_168"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_169"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_170"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_171"));
                        break;
                    case 27 : //QM 검기
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_172"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_173"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_174"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_175"));
                        tmp.Add (LC.GetText ("god_chat_176"));
                        break;
                    case 28 : //엘 (QM 기사)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_177"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_178"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_179"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_180"));
                        break;
                    case 29 : //청운 (QM 술사)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_181"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_182"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_183"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_184"));
                        break;
                    case 30 : //수호 (QM 주클렌마)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_185"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_186"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_187"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_188"));
                        break;
                    case 31 : //원주민 (QM 고인물)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_189"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_190"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_191"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_192"));
                        break;
                    case 32 : //분리수거 (QM 악마)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_193"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_194"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_195"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_196"));
                        break;
                    case 33 : //프린세스
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_197"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_198"));
                        break;
                    case 34 : //테헤란
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_199"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_200"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_201"));
                        break;
                    case 35 : //뱀파이어 종결자
                        // The two lines under this Red marker come before any White line, so a
                        // script can also open with a run of lines under one marker.
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_202"));
                        tmp.Add (LC.GetText ("god_chat_203"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_204"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_205"));
                        break;
                    case 36 : //레전드 기숙사
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_206"));
                        tmp.Add (LC.GetText ("god_chat_207"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_208"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_209"));
                        break;
                    case 37 : //뭉치 (하이체)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_210"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_211"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_212"));
                        break;
                    case 38 : //국어 (서울대 작전)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_213"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_214"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_215"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_216"));
                        break;
                    case 39 : //삼수동 (오바)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_217"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_218"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_219"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_220"));
                        break;
                    case 40 : //자동차 보험 (양아치 3/4)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_221"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_222"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_223"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_224"));
                        break;
                    case 41 : //대진여고
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_225"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_226"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_227"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_228"));
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_229"));
                        break;
                    case 42 : //성대 (스킬사)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_230"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_231"));
                        break;
                    case 43 : //발레연구소 (강남 주요작전 도보)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_232"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_233"));
                        break;
                    case 44 : //성대 (결박사)
                        tmp.Add ("Red");
                        tmp.Add (LC.GetText ("god_chat_234"));
                        tmp.Add ("White");
                        tmp.Add (LC.GetText ("god_chat_235"));
                        tmp.Add (LC.GetText ("god_chat_236"));
                        break;
                }
            }
            else
            {
                // Every player god other than 0 gets this same dialogue, whatever the enemy: two
                // lines under Red, then White lines, one of which carries the god's own name.
                tmp.Add ("Red");
                tmp.Add (LC.GetText ("god_chat_237"));
                tmp.Add (LC.GetText ("god_chat_238"));
                tmp.Add ("White");
                // The name is looked up when this runs, from Selected_God_No and the "Language"
                // pref via Common.getGodName. It is joined to a fixed literal prefix that does not
                // go through LC.GetText, so this prefix does not change with the language setting.
                tmp.Add ("내 이름은 " + Common.getGodName (Selected_God_No, ObscuredPrefs.GetString ("Language")));
                tmp.Add (LC.GetText ("god_chat_239"));
                tmp.Add (LC.GetText ("god_chat_240"));
            }
        }

        // The list can be empty (god 0 against enemy 0 or an enemy with no case) or, on the title
        // screen, hold only a marker; callers must handle both.
        return tmp;
    }

    public void SetScore ()
    {

    }

	/// <summary>
	/// Records one more hit in the current streak, regrades Combo_Class and restarts the fade-in on
	/// both combo labels. The class is graded from the larger of the current count and MaxCombo, so
	/// it reflects the best streak so far. The count label's colour follows only the current count.
	/// For example, with MaxCombo at 120 and a new streak at 40, the class stays "B" in blue while
	/// "40 HIT COMBO!" shows in white. When the new streak passes 120 and then reaches 150, the
	/// class becomes "A".
	/// </summary>
	public void ComboText()
	{
        // ComboTime is set to zero on every hit, so any timing elsewhere in the class that reads
        // it starts again from this hit.
        ComboTime = 0;
        Combo_Count++;
        // MaxCombo is raised only in ResetComboCount, so during a live streak this compares the
        // running count with earlier streaks. A tie goes to the else branch, which grades the same
        // number.
        if (Combo_Count > MaxCombo)
        {
            // The lower bound here is exclusive, so a count of 1 or 2 matches no branch and
            // Combo_Class keeps its previous value and colour. The class bands are D 3-49, C
            // 50-99, B 100-149, A 150-199, S 200-249, SS 250-299 and SSS from 300 up.
            if (2 < Combo_Count && Combo_Count < 50)
            {
                // The alpha of 1 on the 0-255 Color32 scale does not last. The DOFade sequence
                // below sets the label's alpha to 0.3 and then raises it to full, so only the RGB
                // part of these colours stays visible.
                Text_Combo_Class.color = new Color32 (255, 255, 255, 1); //D
                Combo_Class = "D";
            }
            else if (50 <= Combo_Count && Combo_Count < 100)
            {
                Text_Combo_Class.color = new Color32 (6, 167, 0, 1); //C
                Combo_Class = "C";
            }
            else if (100 <= Combo_Count && Combo_Count < 150)
            {
                Text_Combo_Class.color = new Color32 (30, 182, 245, 1); //B
                Combo_Class = "B";
            }
            else if (150 <= Combo_Count && Combo_Count < 200)
            {
                Text_Combo_Class.color = new Color32 (244, 227, 62, 1); //A
                Combo_Class = "A";
            }
            else if (200 <= Combo_Count && Combo_Count < 250)
            {
                Text_Combo_Class.color = new Color32 (255, 0, 0, 1); //S
                Combo_Class = "S";
            }
            else if (250 <= Combo_Count && Combo_Count < 300)
            {
                // SS uses the same colour as S, so on the class label these two grades differ only
                // in their text.
                Text_Combo_Class.color = new Color32 (255, 0, 0, 1); //SS
                Combo_Class = "SS";
            }
            else if (300 <= Combo_Count)
            {
                Text_Combo_Class.color = new Color32 (115, 45, 205, 1); //SSS
                Combo_Class = "SSS";
            }
        }
        else 
        { 
            // Uses the same bands as the branch above, applied to the stored best. If MaxCombo is
            // 2 or less, nothing matches and the previous class is kept.
            if (2 < MaxCombo && MaxCombo < 50)
            {
                Text_Combo_Class.color = new Color32 (255, 255, 255, 1); //D
                Combo_Class = "D";
            }
            else if (50 <= MaxCombo && MaxCombo < 100)
            {
                Text_Combo_Class.color = new Color32 (6, 167, 0, 1); //C
                Combo_Class = "C";
            }
            else if (100 <= MaxCombo && MaxCombo < 150)
            {
                Text_Combo_Class.color = new Color32 (30, 182, 245, 1); //B
                Combo_Class = "B";
            }
            else if (150 <= MaxCombo && MaxCombo < 200)
            {
                Text_Combo_Class.color = new Color32 (244, 227, 62, 1); //A
                Combo_Class = "A";
            }
            else if (200 <= MaxCombo && MaxCombo < 250)
            {
                Text_Combo_Class.color = new Color32 (255, 0, 0, 1); //S
                Combo_Class = "S";
            }
            else if (250 <= MaxCombo && MaxCombo < 300)
            {
                Text_Combo_Class.color = new Color32 (255, 0, 0, 1); //SS
                Combo_Class = "SS";
            }
            else if (300 <= MaxCombo)
            {
                Text_Combo_Class.color = new Color32 (115, 45, 205, 1); //SSS
                Combo_Class = "SSS";
            }
        }
                    
        // The count colour has an inclusive lower bound of 2, unlike the class bands. A count of 1
        // matches nothing and keeps the label's previous colour.
        if (2 <= Combo_Count && Combo_Count < 50)
        {
            Text_Combo_Count.color = new Color32 (255, 255, 255, 1); //D
        }
        else if (50 <= Combo_Count && Combo_Count < 100)
        {
            Text_Combo_Count.color = new Color32 (6, 167, 0, 1); //C
        }
        else if (100 <= Combo_Count && Combo_Count < 150)
        {
            Text_Combo_Count.color = new Color32 (30, 182, 245, 1); //B
        }
        else if (150 <= Combo_Count && Combo_Count < 200)
        {
            Text_Combo_Count.color = new Color32 (244, 227, 62, 1); //A
        }
        else if (200 <= Combo_Count && Combo_Count < 300)
        {
            // S and SS share one red band from 200 to 299 for the count label; only the class
            // label names them separately.
            Text_Combo_Count.color = new Color32 (255, 0, 0, 1); //S
        }
        else if (300 <= Combo_Count)
        {
            Text_Combo_Count.color = new Color32 (115, 45, 205, 1); //SSS
        }

        // The count label is enabled again on every hit because ResetComboCount hides it when a
        // streak ends.
        Text_Combo_Count.text = Combo_Count.ToString() + " HIT COMBO!";
        Text_Combo_Count.enabled = true;
        // The class text uses whatever Combo_Class holds after the grading above, which can be a
        // value carried over from an earlier call when no band matched.
        Text_Combo_Class.text = Combo_Class + " COMBO CLASS";
        Text_Combo_Class.enabled = true;

        // Killing by id stops a pulse still running from the previous hit, so rapid hits restart
        // the animation instead of stacking tweens that fight over the same alpha. These ids must
        // match the ones assigned to the sequences below.
        DOTween.Kill("Combo_Text");
        DOTween.Kill("Class_Text");
        // The sequence is tagged with an id before its steps are appended so the Kill call on the
        // next hit can find it.
        Sequence sc_Combo = DOTween.Sequence ();
        sc_Combo.id = "Combo_Text";
        // The zero-duration fade sets the alpha to 0.3 at once. The next step raises it to 1 over
        // 0.3 seconds with an OutExpo ease, so most of the brightening happens at the start.
        sc_Combo.Append(Text_Combo_Count.DOFade (0.3f, 0f));
        sc_Combo.Append(
            Text_Combo_Count.DOFade (1,0.3f).SetEase (Ease.OutExpo)
        );
        sc_Combo.Play ();

        // The class label gets an identical sequence under its own id, so each label's pulse can
        // be stopped without touching the other.
        Sequence sc_Class = DOTween.Sequence ();
        sc_Class.id = "Class_Text";
        sc_Class.Append(Text_Combo_Class.DOFade (0.3f, 0f));
        sc_Class.Append(
            Text_Combo_Class.DOFade (1,0.3f).SetEase (Ease.OutExpo)
        );
        sc_Class.Play ();
    }

    /// <summary>
    /// Ends the current streak. Only the count label is hidden; the class label stays on screen
    /// with its last grade until ComboText regrades it.
    /// </summary>
    public void ResetComboCount ()
    {
        // This must run before Combo_Count is zeroed. Otherwise the finished streak would never
        // reach MaxCombo, and ComboText would keep grading the class from an older best. Example:
        // a streak of 180 with MaxCombo 120 stores 180, so the next streak's class starts at "A".
        if (Combo_Count > MaxCombo)
            MaxCombo = Combo_Count;

        // After this, the next ComboText call counts from 1, which falls below every class band.
        Combo_Count = 0;
        // The label is hidden rather than cleared; its text and colour stay as they were until the
        // next hit rewrites them.
        Text_Combo_Count.enabled = false;
    }

    /// <summary>
    /// Starts the next wave through Unity's SendMessage.
    /// </summary>
    public void NextWave ()
    {
        // The method name is resolved at runtime on the components of Wave_Manager's GameObject. A
        // rename of CallWave still compiles, but the message then finds no receiver, and with the
        // default options Unity logs an error.
        Wave_Manager.SendMessage ("CallWave");
    }

}
