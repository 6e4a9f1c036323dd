using System.Collections;
using System.Linq;
using System.Text;
using UnityEngine; 
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    //ゲームオブジェクトのセット
    public GameObject panelBlackLight;
    public GameObject panelBlackBack;
    public GameObject imageMenu;
    public GameObject imageHelp;
    public GameObject imageHint;
    public GameObject textHintTitle;
    public GameObject textHintBody;
    public GameObject buttonLeft;
    public GameObject buttonBack;
    public GameObject buttonRight;
    public GameObject buttonMessage;
    public GameObject textMessage;
    public GameObject buttonGetItem;
    public GameObject imageGetItem;
    public GameObject textGetItem;
    public GameObject imageEraser;
    public GameObject buttonLockerKey;
    public GameObject buttonDropLockerKey;
    public GameObject imageDoorLock;
    public GameObject imageMoveDoor;
    public GameObject buttonMoveDoor;
    public GameObject buttonLightSwitch;
    public GameObject imageKickedBall;
    public GameObject buttonTrush;
    public GameObject imageLockerLock;
    public GameObject imageLockerClose;
    public GameObject imageLockerOpen;
    public GameObject imageFullBucket;
    public GameObject imageEmptyBucket;
    public GameObject imageWater;
    public GameObject imageHouki;
    public GameObject buttonBall;
    public GameObject imageCorrectMark3_1;
    public GameObject buttonZoukin;
    public GameObject buttonYogore;
    public GameObject textWindow;
    public GameObject buttonLightEffect;

    //コンポーネントのセット
    private Text c_TextMessage;            
    private Text c_TextHintTitle;
    private Text c_TextHintBody;
    private InputField c_InputFieldLeftAnswer;
    private InputField c_InputFieldRightAnswer;
    private Image c_imageGetItem;
    private Text c_TextGetItem;
    private Toggle c_ToggleItemZoukin;
    private Toggle c_ToggleItemEraser;
    private Toggle c_ToggleItemLockerKey;
    private Toggle c_ToggleItemHouki;
    private Toggle c_ToggleItemDoorKey;
    private Button c_ButtonLeft;
    private Button c_ButtonRight;
    private Button c_ButtonBack;

    //壁紙の番号
    public const int WALL_FRONT = 1;
    public const int WALL_RIGHT = 2;
    public const int WALL_BACK = 3;
    public const int WALL_LEFT = 4;

    //壁紙の親パネル
    public GameObject panelWalls;

    //各アイテムの配列番号
    private const int ITEM_ZOUKIN = 0;
    private const int ITEM_ERASER = 1;
    private const int ITEM_LOCKER_KEY = 2;
    private const int ITEM_HOUKI = 3;
    private const int ITEM_DOOR_KEY = 4;
    private const int ITEM_WET_ZOUKIN = 5;

    //各アイテムの画像ファイル
    public Sprite s_Normal_Zoukin;
    public Sprite s_Eraser;
    public Sprite s_Locker_Key;
    public Sprite s_Houki;
    public Sprite s_Door_Key;
    public Sprite s_Wet_Zoukin;

    //問題１の正解
    private const string LEFT_ANSWER = "11";
    private const string RIGHT_ANSWER = "2";
    public GameObject inputFieldLeftAnswer;
    public GameObject inputFieldRightAnswer;
    public GameObject imageCorrectMark1_2;

    //問題２のスイッチ - 色の配列
    public GameObject[] toggleItemList = new GameObject[5];
    public GameObject[] imageItemList = new GameObject[5];
    public GameObject[] colorSwitch = new GameObject[5];
    public Sprite[] colorSwitchPicture = new Sprite[6];
    private int[] switchColorList = new int[5];
    private const int COLOR_GRAY = 0;
    private const int COLOR_BLUE = 1;
    private const int COLOR_GREEN = 2;
    private const int COLOR_ORANGE = 3;
    private const int COLOR_RED = 4;
    private const int COLOR_PURPLE = 5;
    public GameObject imageCorrectMark3_2;

    //問題３のスイッチ - 矢印の配列
    public GameObject[] arrowSwitch = new GameObject[4];
    public Sprite[] arrowSwitchPicture = new Sprite[4];
    private int[] switchDirectionList = new int[] { ARROW_OVER, ARROW_OVER, ARROW_UNDER, ARROW_UNDER };
    private const int ARROW_OVER = 0;
    private const int ARROW_RIGHT = 1;
    private const int ARROW_UNDER = 2;
    private const int ARROW_LEFT = 3;
    public GameObject imageCorrectMark4_2;

    //問題４の正解
    public GameObject[] textSwitch = new GameObject[15];
    private readonly byte[] CORRECT_TEXT_LIST = new byte[] { OK,NG,NG,NG,OK,NG,NG,NG,OK,NG,OK,NG,OK,NG,OK };
    private byte[] answerTextList = new byte[] { OK,OK,OK,OK,OK,OK,OK,OK,OK,OK,OK,OK,OK,OK,OK }; 
    private const byte OK = 1;
    private const byte NG = 0;
    public GameObject imageCorrectMark2_3;

    //ユーザーデータの取得
    private UserData userData;
    
    //現在の壁紙
    private int _wallNumber;

    //ライトスイッチのクリックカウント
    private int _swClickCountOver;
    private int _swClickCountUnder;

    //トランジション状態
    private bool _inTransition;

    //SNS用のテキストとURL保存領域
    private StringBuilder snsUrl;
    private StringBuilder snsText;

    //報酬広告の広告ユニットID
    public string android_Reward;
    public string ios_Reward;

    //動画コールバック用
    private bool rewardBasedEventHandlersSet = false;

    //動画リワードスクリプト
    private GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideoAd;

    //広告のロードと初期化
    private void RequestRewardBasedVideo()
    {
        string unitID;

#if UNITY_IOS
        unitID = ios_Reward;
#else
        unitID = android_Reward;
#endif

        //広告をロード
        this.rewardBasedVideoAd = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        this.rewardBasedVideoAd.LoadAd(request, unitID);

        //コールバック処理
        if (this.rewardBasedEventHandlersSet == false)
        {
            this.rewardBasedVideoAd.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
            this.rewardBasedVideoAd.OnAdRewarded += this.HandleOnAdRewarded;
            this.rewardBasedVideoAd.OnAdClosed += this.HandleOnAdClosed;
            this.rewardBasedEventHandlersSet = true;
        }
    }

    //広告の表示
    private void ShowRewardBasedAd()
    {
        if (this.rewardBasedVideoAd.IsLoaded() == true)
        {
            this.rewardBasedVideoAd.Show();
        }
    }

    //広告が最後まで視聴された時
    public void HandleOnAdRewarded(object sender, GoogleMobileAds.Api.Reward args)
    {
        Debug.Log("最後まで動画を見ました");

        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("window_open", 0f);
        HideMessage();
        imageMenu.SetActive(false);
        imageHint.SetActive(true);
        GenerateHint();
    }

    //広告を閉じた時
    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        Debug.Log("動画をリロードします");   //時間をかけずにロード
        RequestRewardBasedVideo();
    }

    //広告のロードに失敗した場合
    public void HandleOnAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
    {
        Debug.Log("動画のロードに失敗しました");
        StartCoroutine(WaitConnectReward());
    }

    //ネットワークの検証ループ
    private IEnumerator WaitConnectReward()
    {
        while (true)
        {
            //一秒ごとにリロードを試みる
            yield return new WaitForSeconds(1.0f);

            //オフライン以外なら、ロードをやり直す
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                Debug.Log("ロード失敗→リロード開始");
                RequestRewardBasedVideo();
                break;
            }
        }
    }

    void Awake()
    {
        _wallNumber = WALL_FRONT;

        snsUrl = new StringBuilder();
        snsText = new StringBuilder();
    }

    void Start()
    {
        //コンポーネントの取得
        c_TextMessage = textMessage.GetComponent<Text>();
        c_TextHintTitle = textHintTitle.GetComponent<Text>();
        c_TextHintBody = textHintBody.GetComponent<Text>();
        c_InputFieldLeftAnswer = inputFieldLeftAnswer.GetComponent<InputField>();
        c_InputFieldRightAnswer = inputFieldRightAnswer.GetComponent<InputField>();
        c_imageGetItem = imageGetItem.GetComponent<Image>();
        c_TextGetItem = textGetItem.GetComponent<Text>();
        c_ToggleItemZoukin = toggleItemList[ITEM_ZOUKIN].GetComponent<Toggle>();
        c_ToggleItemEraser = toggleItemList[ITEM_ERASER].GetComponent<Toggle>();
        c_ToggleItemLockerKey = toggleItemList[ITEM_LOCKER_KEY].GetComponent<Toggle>();
        c_ToggleItemHouki = toggleItemList[ITEM_HOUKI].GetComponent<Toggle>();
        c_ToggleItemDoorKey = toggleItemList[ITEM_DOOR_KEY].GetComponent<Toggle>();
        c_ButtonLeft = buttonLeft.GetComponent<Button>();
        c_ButtonRight = buttonRight.GetComponent<Button>();
        c_ButtonBack = buttonBack.GetComponent<Button>();

        RequestRewardBasedVideo();
        DataLoading();
    }

    //ゲームデータのセーブ
    void DataSave()
    {
        SaveData.SetClass<UserData>("UserData", userData);
        SaveData.Save();
    }

    //フラグの初期化
    public void FlagAllReset()
    {
        userData.sawOpening = 0;
        userData.hasFoundMistake = 0;
        userData.kickedBall = 0;
        userData.knockedDownBucket = 0;
        userData.hasZoukin = 0;
        userData.hasLockerKey = 0;
        userData.hasHouki = 0;
        userData.hasWetZoukin = 0;
        userData.hasDoorKey = 0;
        userData.hasEraser = 0;
        userData.hasUsedZoukin = 0;
        userData.hasUsedLockerKey = 0;
        userData.hasUsedHouki = 0;
        userData.hasUsedWetZoukin = 0;
        userData.hasUsedDoorKey = 0;
        userData.hasUsedEraser = 0;
        userData.hasClearedNumberQuest = 0;
        userData.hasClearedColorQuest = 0;
        userData.hasClearedArrowQuest = 0;
        userData.hasClearedAllQuest = 0;
        userData.hasClearedTextQuest = 0;
        SaveData.SetClass<UserData>("UserData", userData);
        SaveData.Save();
    }

    //ゲームデータのロード
    void DataLoading()
    {
        userData = SaveData.GetClass<UserData>("UserData", new UserData());

        //最初の１回のみ：ゲームの開始画面を表示
        if (userData.sawOpening == 0)
        {
            panelBlackBack.SetActive(true);
            imageHelp.SetActive(true);
            userData.sawOpening = 1;
            DataSave();
            return;
        }

        //アイテムの画像表示
        if (userData.hasZoukin == 1)
        {
            GetZoukin();
        }

        //間違い探し
        if (userData.hasFoundMistake == 1)
        {
            imageCorrectMark3_1.SetActive(true);
        }

        //クイズ１
        if (userData.hasClearedNumberQuest == 1)
        {
            imageEraser.SetActive(true);
            c_InputFieldLeftAnswer.text = LEFT_ANSWER;
            c_InputFieldRightAnswer.text = RIGHT_ANSWER;
            imageCorrectMark1_2.SetActive(true);
            c_InputFieldLeftAnswer.interactable = false;
            c_InputFieldRightAnswer.interactable = false;
        }
        //クイズ３
        if (userData.hasClearedArrowQuest == 1)
        {
            imageEraser.SetActive(true);
            arrowSwitch[0].GetComponent<Image>().sprite = arrowSwitchPicture[ARROW_RIGHT];
            arrowSwitch[1].GetComponent<Image>().sprite = arrowSwitchPicture[ARROW_UNDER];
            arrowSwitch[2].GetComponent<Image>().sprite = arrowSwitchPicture[ARROW_LEFT];
            arrowSwitch[3].GetComponent<Image>().sprite = arrowSwitchPicture[ARROW_OVER];
            foreach(GameObject sw in arrowSwitch)
            {               
                sw.GetComponent<Button>().interactable = false;
            }
            imageCorrectMark4_2.SetActive(true);
        }
        //クイズ２
        if (userData.hasClearedColorQuest == 1)
        {
            imageEraser.SetActive(true);
            colorSwitch[0].GetComponent<Image>().sprite = colorSwitchPicture[COLOR_BLUE];
            colorSwitch[1].GetComponent<Image>().sprite = colorSwitchPicture[COLOR_ORANGE];
            colorSwitch[2].GetComponent<Image>().sprite = colorSwitchPicture[COLOR_PURPLE];
            colorSwitch[3].GetComponent<Image>().sprite = colorSwitchPicture[COLOR_GREEN];
            colorSwitch[4].GetComponent<Image>().sprite = colorSwitchPicture[COLOR_RED];
            foreach (GameObject sw in colorSwitch)
            {
                sw.GetComponent<Button>().interactable = false;
            }
            imageCorrectMark3_2.SetActive(true);
        }
        if (userData.hasEraser == 1)
        {
            GetEraser();
        }

        //クイズ４
        if (userData.hasClearedTextQuest == 1)
        {
            imageEraser.SetActive(true);
            for(int i = 0; i < 15; i++)
            {
                if (i != 0 && i != 4 && i != 8 && i != 10 && i != 12 && i != 14)
                {
                    textSwitch[i].SetActive(false);
                }
            }
            imageCorrectMark2_3.SetActive(true);
        }

        //クイズ１～４の正解後
        if (userData.hasClearedAllQuest == 1)
        {
            Destroy(buttonLockerKey);
            buttonBall.transform.localPosition = new Vector3(275, -415, 0);
        }
        if (userData.kickedBall == 1)
        {
            Destroy(buttonBall);
            imageKickedBall.SetActive(true);
            buttonTrush.transform.Rotate(0, 0, -90);
            buttonDropLockerKey.SetActive(true);
        }
        if (userData.hasLockerKey == 1)
        {
            GetLockerKey();
        }
        if (userData.hasUsedLockerKey == 1)
        {
            Destroy(imageLockerLock);
        }
        if (userData.knockedDownBucket == 1)
        {
            Destroy(imageFullBucket);
            imageWater.SetActive(true);
            imageEmptyBucket.SetActive(true);
        }

        if (userData.hasHouki == 1)
        {
            GetHouki();
        }

        //水浸しのぞうきん
        if (userData.hasWetZoukin == 1)
        {
            GetWetZoukin();
        }
        if (userData.hasUsedWetZoukin == 1)
        {
            Destroy(buttonYogore);
            textWindow.SetActive(true);
        }
        if (userData.hasDoorKey == 1)
        {
            GetDoorKey();
        }
        if (userData.hasUsedDoorKey == 1)
        {
            Destroy(imageDoorLock);
        }
    }

    //ヒントの動画を見た時
    public void PushButtonHint()
    {
        ShowRewardBasedAd();
    }

    //ヒントの作成
    void GenerateHint()
    {
        //アイテムを入手する
        if (userData.hasZoukin == 0)
        {
            GenerateHintTitle("アイテムを入手しよう");
            GenerateHintBody("まずは怪しいところをタップして、部屋の中を探索してみよう！窓の近くの床に何かが落ちているかもしれないぞ。");
        }

        //クイズ１
        else if (userData.hasClearedNumberQuest == 0)
        {
            GenerateHintTitle("黒板の問題");
            GenerateHintBody("79 → 16 → 7 は、\n7 + 9 → 16\n1 + 6 → 7 \nとなります。\n\nこの法則を当てはめると、\n38 → □ → □ は、\n何になるでしょうか？");
        }

        //クイズ２
        else if (userData.hasClearedColorQuest == 0)
        {
            GenerateHintTitle("カラースイッチの問題");
            GenerateHintBody("押すたびに青や緑などに色が変わるスイッチは、正しい色の順番に合わせる必要があります。\n\nですがあなたは既にこの順番を目にしています。もう一度、黒板の辺りをよ〜く見てみましょう。");
        }

        //クイズ３
        else if (userData.hasClearedArrowQuest == 0)
        {
            GenerateHintTitle("矢印の問題");
            GenerateHintBody("押すたびに矢印の向きが変わるスイッチは、正しい方向に矢印を合わせる必要があります。\n\nですがあなたは既にこの方向を目にしています。もう一度、机の近くをよ〜く見てみましょう。不思議と矢印に見えてきませんか？");
        }

        //クイズ１～３クリア・消しゴム取得前
        else if (userData.hasEraser == 0)
        {
            GenerateHintTitle("教室の変化　その１");
            GenerateHintBody("問題をクリアしたことで教室が少し揺れて、どこかで変化があったようです。\n\n床のどこかにアイテムが落ちているかもしれませんのでよ〜く探してみましょう。");
        }

        //クイズ１～３クリア・消しゴム取得後
        else if (userData.hasClearedTextQuest == 0)
        {
            GenerateHintTitle("暗号文の問題");
            GenerateHintBody("色々な文字がエンピツで書かれています。文字はあるアイテムを使えば消せるかも・・・？\n\n問題はどの文字を消すのか。絵にヒントがありそうです。\n・にわとり → 「にわ」は取る\n・ひよこ → 「ひ」の横の文字\nそして実はあと１つ・・・文字を消すのに使ったアイテムの名前は・・・？");
        }

        //クイズ１～４クリア・サッカーボール蹴る前
        else if (userData.kickedBall == 0)
        {
            GenerateHintTitle("教室の変化　その２");
            GenerateHintBody("問題をいくつかクリアしたことで教室が大きく揺れました。クモの巣にひっかかっていたモノも落っこちたようですが、落ちた先は汚いので手では触れません。\n\nところで別のどこかでも落ちたものがあるようです。それをうまく使えばもしかすると・・・？");
        }

        //サッカーボールを蹴る～ロッカーが開く前
        else if(userData.hasUsedLockerKey == 0)
        {
            GenerateHintTitle("ロッカーの鍵");
            GenerateHintBody("新しく手に入れた鍵はドアの鍵ではありません。教室の中にロッカーがあったはずですので、早速開けてみましょう。");
        }
        //ロッカーが開く～水性ペン消えるまで
        else if (userData.hasUsedWetZoukin == 0)
        {
            GenerateHintTitle("窓の汚れ");
            GenerateHintBody("窓には水性ペンでラクガキがされてます。水性ペンの汚れを落とすには濡れたものが必要です。\n\nそういえばどこかに水がこぼれていたような・・・？　まずは水を拭いてあげましょう。");
        }

        //水性ペンが消えた後
        else if (userData.hasFoundMistake == 0)
        {
            GenerateHintTitle("間違い探し");
            GenerateHintBody("この教室の中にはおかしなところが１つあります。よ〜く探してみてください。\n\n国語、算数、理科、社会・・・あれ？");
        }

        //間違い探しの後
        else if (userData.hasDoorKey == 0)
        {
            GenerateHintTitle("部屋の明かり");
            GenerateHintBody("教室の入り口には電気のスイッチがあります。ONとOFFを切り替えるには、窓のメッセージがヒントになっています。\n\n真っ暗な部屋の中ではいつもと違う変化が起きています。長い掃除用具を使えば、解決できるかもしれません。");
        }

        //最後の鍵を取得した後
        else
        {
            GenerateHintTitle("全ての謎は解かれた");
            GenerateHintBody("ドアの鍵を使って教室から出てみましょう。");
        }
    }

    //ヒントの見出しを作る
    void GenerateHintTitle(string title)
    {
        c_TextHintTitle.text = title;
    }

    //ヒント本文を作る
    void GenerateHintBody(string body)
    {
        c_TextHintBody.text = body;
    }

    //EventSystem関数

    //ヒントを閉じる時
    public void PushButtonHintClose()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("window_close", 0f);
        imageHint.SetActive(false);
        panelBlackBack.SetActive(false);
    }

    //メニューを開く時
    public void PushButtonMenuOpen()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("window_open", 0f);
        HideMessage();
        panelBlackBack.SetActive(true);
        imageMenu.SetActive(true);
    }

    //メニューを閉じた時
    public void PushButtonMenuClose()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("window_close", 0f);
        imageMenu.SetActive(false);
        panelBlackBack.SetActive(false);
    }

    //メニューのホームボタン
    public void PushButtonHome()
    {
        if (!_inTransition)
        {
            _inTransition = true;
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("game_start", 0f);
            SingletonMonoBehaviour<SceneNavigator>.Instance.Change("TitleScene", 1.5f);
        }
    }

    //メニューのヘルプボタン
    public void PushButtonHelp()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("window_open", 0f);
        HideMessage();
        imageMenu.SetActive(false);
        imageHelp.SetActive(true);
    }

    //ヘルプを閉じた時
    public void PushButtonHelpClose()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("window_close", 0f);
        imageHelp.SetActive(false);
        panelBlackBack.SetActive(false);
    }

    //メッセージを消す
    public void PushButtonMessage()
    {
        HideMessage();
    }

    //次の面へ移る
    public void PushButtonRight()
    {
        _wallNumber++;
        if (_wallNumber > WALL_LEFT)
        {
            _wallNumber = WALL_FRONT;
        }
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("move_button", 0f);
        HideMessage();
        DisplayWall();
    }

    //前の面に戻る
    public void PushButtonLeft()
    {
        _wallNumber--;
        if (_wallNumber < WALL_FRONT)
        {
            _wallNumber = WALL_LEFT;
        }
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("move_button", 0f);
        HideMessage();
        DisplayWall();
    }

    //イラストから戻る
    public void PushButtonBack()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("move_button", 0f);
        HideMessage();
        HideBackButton();
        DisplaySideButton();
        DisplayWall();
    }

    //それぞれの面を開く
    void DisplayWall()
    {
        switch (_wallNumber)
        {
            case WALL_FRONT:
                panelWalls.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case WALL_RIGHT:
                panelWalls.transform.localPosition = new Vector3(-1536f, 0f, 0f);
                break;
            case WALL_BACK:
                panelWalls.transform.localPosition = new Vector3(-3072f, 0f, 0f);
                break;
            case WALL_LEFT:
                panelWalls.transform.localPosition = new Vector3(-4608f, 0f, 0f);
                break;
        }
    }

    //左右移動ボタンを使用可能/消去
    void DisplaySideButton()
    {
        buttonLeft.SetActive(true);
        buttonRight.SetActive(true);
    }

    void HideSideButton()
    {
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    void ActiveSideButton()
    {
        c_ButtonLeft.interactable = true;
        c_ButtonRight.interactable = true;
    }

    void NonActiveSideButton()
    {
        c_ButtonLeft.interactable = false;
        c_ButtonRight.interactable = false;
    }

    //戻るボタンを使用可能/消去
    void DisplayBackButton()
    {
        buttonBack.SetActive(true);
    }

    void HideBackButton()
    {
        buttonBack.SetActive(false);
    }

    void ActiveBackButton()
    {
        c_ButtonBack.interactable = true;
    }

    void NonActiveBackButton()
    {
        c_ButtonBack.interactable = false;
    }


    //メッセージを表示
    void DisplayMessage(string msg)
    {
        buttonMessage.SetActive(true);
        c_TextMessage.text = msg;
    }

    //メッセージを非表示
    void HideMessage()
    {
        c_TextMessage.text = string.Empty;
        buttonMessage.SetActive(false);
    }

    //SNSシェアを開く
    public void PushButtonShare()
    {
        if (!_inTransition)
        {
            snsText.Length = 0;
            snsText.Append("名探偵ひよこ「教室編」 - 女性や子供に大人気！脳トレ脱出ゲーム #脱出 #名探偵ひよこ \n");
            snsUrl.Length = 0;
            snsUrl.Append("http://links.example/DetectiveHiyoko");
            SocialConnector.SocialConnector.Share(snsText.ToString(), snsUrl.ToString());
        }
    }

    //Twitterでシェア
    public void PushButtonTweet()
    {
        if (!_inTransition)
        {
            snsText.Length = 0;
            snsText.Append("名探偵ひよこ「教室編」\n女性や子供に大人気！脳トレ脱出ゲーム\nhttp://links.example/DetectiveHiyoko\n #脱出 #名探偵ひよこ ");
            UniTwitter.Share(snsText.ToString());
        }
    }

    //開発者サイトを見る
    public void PushButtonMoreApp()
    {
        if (!_inTransition)
        {
            snsUrl.Length = 0;
            snsUrl.Append("http://links.example/MoreApps");
            Application.OpenURL(snsUrl.ToString());
        }
    }

    //アプリストアのレビュー
    public void PushButtonReview()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            snsUrl.Length = 0;
            snsUrl.Append("market://details?id=com.example.DetectiveHiyoko");
            Application.OpenURL(snsUrl.ToString());
        }

        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            snsUrl.Length = 0;
            snsUrl.Append("itms-apps://itunes.apple.com/app/idYOUR_APP_ID?mt=8");
            Application.OpenURL(snsUrl.ToString());
        }
    }

    //他のアプリを見る
    public void PushButtonAppHiyoko()
    {
        snsUrl.Length = 0;
        snsUrl.Append("http://links.example/hiyoko_anzan");
        Application.OpenURL(snsUrl.ToString());
    }

    public void PushButtonAppShisensho()
    {
        snsUrl.Length = 0;
        snsUrl.Append("http://links.example/shisensho");
        Application.OpenURL(snsUrl.ToString());
    }

    public void PushButtonAppSimple()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            snsUrl.Length = 0;
            snsUrl.Append("http://links.example/SimpleMathAndroid");
            Application.OpenURL(snsUrl.ToString());
        }

        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            snsUrl.Length = 0;
            snsUrl.Append("http://links.example/SimpleMathiTunes");
            Application.OpenURL(snsUrl.ToString());
        }
    }

    //アイテムを手に入れる
    void GetItem(int itemNumber) 
    {
        HideMessage();
        panelBlackBack.SetActive(true);
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("item_get", 0f);

        switch (itemNumber)
        {
            case ITEM_ZOUKIN:
                GetZoukin();
                c_imageGetItem.sprite = s_Normal_Zoukin;
                c_TextGetItem.text = "ぞうきんを手に入れた";
                userData.hasZoukin = 1;
                break;
            case ITEM_ERASER:
                GetEraser();
                c_imageGetItem.sprite = s_Eraser;
                c_TextGetItem.text = "消しゴムを手に入れた";
                userData.hasEraser = 1;
                break;
            case ITEM_LOCKER_KEY:
                GetLockerKey();
                c_imageGetItem.sprite = s_Locker_Key;
                c_TextGetItem.text = "ロッカーの鍵を手に入れた";
                userData.hasLockerKey = 1;
                break;
            case ITEM_HOUKI:
                GetHouki();
                c_imageGetItem.sprite = s_Houki;
                c_TextGetItem.text = "ホウキを手に入れた";
                userData.hasHouki = 1;
                break;
            case ITEM_DOOR_KEY:
                GetDoorKey();
                c_imageGetItem.sprite = s_Door_Key;
                c_TextGetItem.text = "ドアの鍵を手に入れた";
                userData.hasDoorKey = 1;
                break;
            case ITEM_WET_ZOUKIN:
                GetWetZoukin();
                c_imageGetItem.sprite = s_Wet_Zoukin;
                c_TextGetItem.text = "ぞうきんは濡れてしまった";
                userData.hasWetZoukin = 1;
                break;
        }

        buttonGetItem.SetActive(true);
        DataSave();
    }

    //雑巾を取る時
    void GetZoukin()
    {
        Destroy(buttonZoukin);
        c_ToggleItemZoukin.interactable = true;
        imageItemList[ITEM_ZOUKIN].GetComponent<Image>().sprite = s_Normal_Zoukin;
        imageItemList[ITEM_ZOUKIN].SetActive(true);
    }

    //消しゴムを取る時
    void GetEraser()
    {
        Destroy(imageEraser);
        c_ToggleItemEraser.interactable = true;
        imageItemList[ITEM_ERASER].GetComponent<Image>().sprite = s_Eraser;
        imageItemList[ITEM_ERASER].SetActive(true);
    }

    //ロッカーの鍵を取る時
    void GetLockerKey()
    {
        Destroy(buttonDropLockerKey);
        c_ToggleItemLockerKey.interactable = true;
        imageItemList[ITEM_LOCKER_KEY].GetComponent<Image>().sprite = s_Locker_Key;
        imageItemList[ITEM_LOCKER_KEY].SetActive(true);
    }

    //ホウキを取る時
    void GetHouki()
    {
        Destroy(imageHouki);
        c_ToggleItemHouki.interactable = true;
        imageItemList[ITEM_HOUKI].GetComponent<Image>().sprite = s_Houki;
        imageItemList[ITEM_HOUKI].SetActive(true);
    }

    //ドアの鍵を取る時
    void GetDoorKey()
    {
        Destroy(buttonLightEffect);
        c_ToggleItemDoorKey.interactable = true;
        imageItemList[ITEM_DOOR_KEY].GetComponent<Image>().sprite = s_Door_Key;
        imageItemList[ITEM_DOOR_KEY].SetActive(true);
    }

    //水浸しのぞうきんを取る時
    void GetWetZoukin()
    {
        Destroy(imageWater);
        c_ToggleItemZoukin.interactable = true;
        imageItemList[ITEM_ZOUKIN].GetComponent<Image>().sprite = s_Wet_Zoukin;
        imageItemList[ITEM_ZOUKIN].SetActive(true);
    }
    //ゲットウィンドウを閉じる時
    public void PushButtonGetItem()
    {
        buttonGetItem.SetActive(false);
        panelBlackBack.SetActive(false);
    }

    ///それぞれの小道具をつつく

    //黒板の下の壁紙を開く
    public void PushButtonBoard()
    {
        //算数
        panelWalls.transform.localPosition = new Vector3(0f, -2048f, 0f);
        if (userData.hasClearedNumberQuest == 0)
        {
            DisplayMessage("算数の問題だろうか・・・それとも？");
        }
        HideSideButton();
        DisplayBackButton();
    }

    //時計
    public void PushButtonClock()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("clock", 0f);
        DisplayMessage("時計の針は9時を指している");
    }

    //机から消しゴムを拾う
    public void PushButtonEraser()
    {
        GetItem(ITEM_ERASER);
    }

    //黒板の問題１
    public void ChangeBoardAnswer()
    {
        if (userData.hasClearedNumberQuest == 0)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("write", 0f);
            if (c_InputFieldLeftAnswer.text == LEFT_ANSWER && c_InputFieldRightAnswer.text == RIGHT_ANSWER)
            {
                imageCorrectMark1_2.SetActive(true);
                c_InputFieldLeftAnswer.interactable = false;
                c_InputFieldRightAnswer.interactable = false;
                userData.hasClearedNumberQuest = 1;
                DataSave();
                QuestClearCheck();
            }
        }
    }

    //ドアをつつく
    public void PushButtonDoor()
    {
        if (userData.hasUsedDoorKey == 1)
        {
            StartCoroutine("DelayOpenDoor");
            return;
        }
        
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
        DisplayMessage("ドアには鍵がかかっているようだ");
    }

    //ドアの鍵をつつく
    public void PushButtonDoorLock()
    {
        if(panelBlackLight.activeSelf == true)
        {
            DisplayMessage("暗くてよく見えない");
            return;
        }

        if (c_ToggleItemLockerKey.isOn == true)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
            DisplayMessage("この鍵穴には合わないようだ");
            return;
        }

        if (c_ToggleItemDoorKey.isOn == true && userData.hasDoorKey == 1)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
            Destroy(imageDoorLock);
            DisplayMessage("ドアの鍵を使った");
            userData.hasUsedDoorKey = 1;
            DataSave();
            return;
        }
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
        DisplayMessage("解錠するには鍵が必要だ");
        return;
    }

    //ロッカーの鍵をつつく
    public void PushButtonLockerKey()
    {
        DisplayMessage("クモの巣に何か引っかかっているようだ");
    }

    //ゴミ箱をつつく
    public void PushButtonTrush()
    {
        if (userData.hasClearedAllQuest == 1 && userData.kickedBall == 0)
        {
            DisplayMessage("何か光っているがゴミだらけで触りたくない");
            return;
        }

        if (userData.kickedBall == 1)
        {
            DisplayMessage("ゴミ箱が転がっている");
        }
        else
        {
            DisplayMessage("ゴミ箱がおいてある");
        }
    }

    //落ちたロッカーの鍵を拾う
    public void PushButtonDropLockerKey()
    {
        GetItem(ITEM_LOCKER_KEY);
    }

    //ライトスイッチを開く
    public void PushButtonLightSwitch()
    {
        panelWalls.transform.localPosition = new Vector3(-1536f, -2048f, 0f);
        DisplayMessage("何かのスイッチだろうか・・・？");
        HideSideButton();
        DisplayBackButton();
        _swClickCountOver = 0;
        _swClickCountUnder = 0;
    }

    //ライトスイッチを押す
    public void PushButtonLightSwitchOver()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("light_switch", 0f);
        _swClickCountOver++;
        LightsOff();
    }

    public void PushButtonLightSwitchUnder()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("light_switch", 0f);
        _swClickCountUnder++;
        LightsOff();
    }

    //ライトスイッチ判定
    void LightsOff()
    {
        if (_swClickCountOver == 3 && _swClickCountUnder == 2)
        {
            _swClickCountOver = 0;
            _swClickCountUnder = 0;
            panelBlackLight.SetActive(!panelBlackLight.activeSelf);
            if (userData.hasFoundMistake == 1)
            {
                ActiveLightEffect();
            }
        }
    }

    //階段にヒントを表示
    void ActiveLightEffect()
    {
        if (panelBlackLight.activeSelf == true)
        {
            if (userData.hasDoorKey == 0)
            {
                buttonLightEffect.SetActive(true);
            }
        }
        else
        {
            if (userData.hasDoorKey == 0)
            {
                buttonLightEffect.SetActive(false);
            }
        }
    }

    //筆記帳を開く
    public void PushButtonPaper()
    {
        if (userData.hasClearedTextQuest == 0)
        {
            foreach (GameObject text in textSwitch)
            {
                text.SetActive(true);
            }
            for (int i = 0; i < answerTextList.Length; i++)
            {
                answerTextList[i] = OK;
            }
        }
        panelWalls.transform.localPosition = new Vector3(-1536f, 2048f, 0f);
        DisplayMessage("エンピツで文字が書かれているようだ");
        HideSideButton();
        DisplayBackButton();
    }

    //筆記帳のトリ
    public void PushButtonIllust()
    {
        DisplayMessage("ニワトリとヒヨコの絵が描かれているようだ");
    }

    //筆記帳の消しゴム
    public void PushButtonEraserIllust()
    {
        DisplayMessage("消しゴムで何かを消すってことかな？");
    }

    //筆記帳のテキスト
    public void PushButtonText(int textNumber)
    {
        if (userData.hasClearedTextQuest == 0 && answerTextList[textNumber] == OK)
        {
            if (c_ToggleItemZoukin.isOn)
            {
                DisplayMessage("ぞうきんでは拭けないようだ");
            }
            else if (c_ToggleItemEraser.isOn)
            {
                SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("write", 0f);
                textSwitch[textNumber].SetActive(false);
                answerTextList[textNumber] = NG;
                DisplayMessage("消しゴムで文字を消した");
                if (Enumerable.SequenceEqual(answerTextList, CORRECT_TEXT_LIST))
                {
                    imageCorrectMark2_3.SetActive(true);
                    userData.hasClearedTextQuest = 1;
                    DataSave();
                    QuestClearCheck();
                }
            }
            else
            {
                DisplayMessage("エンピツで書かれているということは・・・？");
            }
        }
    }

    //色スイッチの前の壁紙を開く
    public void PushButtonColorBoard()
    {
        panelWalls.transform.localPosition = new Vector3(-3072f, -2048f, 0f);
        DisplayMessage("何かのスイッチだろうか・・・？");
        HideSideButton();
        DisplayBackButton();
    }

    //ロッカーの扉を閉じる
    public void PushButtonLockerClose()
    {
        if (userData.hasUsedLockerKey == 0)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
            DisplayMessage("ロッカーには鍵がかかっているようだ");
        }
        else
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("locker_open", 0f);
            imageLockerOpen.SetActive(true);
            imageLockerClose.SetActive(false);

            if (userData.knockedDownBucket == 0)
            {
                Destroy(imageFullBucket);
                imageWater.SetActive(true);
                imageEmptyBucket.SetActive(true);
                userData.knockedDownBucket = 1;
                DataSave();
            }
        }
    }

    //ロッカーのカギ
    public void PushButtonLockerLock()
    {
        if (panelBlackLight.activeSelf == true)
        {
            DisplayMessage("暗くてよく見えない");
            return;
        }
            
        if (c_ToggleItemLockerKey.isOn == true)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
            DisplayMessage("ロッカーの鍵をつかった");
            Destroy(imageLockerLock);
            userData.hasUsedLockerKey = 1;
            DataSave();
            return;
        }
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("key_lock", 0f);
        DisplayMessage("解錠するには鍵が必要だ");
    }

    //ロッカーの扉を開く
    public void PushButtonLockerOpen()
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("locker_close", 0f);
        imageLockerClose.SetActive(true);
        imageLockerOpen.SetActive(false);
    }

    //ロッカーのホウキをとる
    public void PushButtonHouki()
    {
        GetItem(ITEM_HOUKI);
    }

    //バケツをつつく
    public void PushButtonFullBucket()
    {
        DisplayMessage("バケツがおいてある");
    }

    //サッカーボールを蹴る
    public void PushButtonBall()
    {
        if (userData.hasClearedAllQuest == 1)
        {
            Destroy(buttonBall);
            StartCoroutine("DelayKickedBall");
            imageKickedBall.SetActive(true);
            buttonDropLockerKey.SetActive(true);
            buttonTrush.transform.Rotate(0, 0, -90);
            userData.kickedBall = 1;
            DataSave();
        }
        else
        {
            DisplayMessage("サッカーボールで遊びたいが届かない");
        }
    }

    //水たまり
    public void PushButtonWater()
    {
        //ホウキ
        if (c_ToggleItemHouki.isOn == true)
        {
            DisplayMessage("ホウキがぬれてしまうのでやめておこう");
            return;
        }

        //ぞうきん
        if (c_ToggleItemZoukin.isOn == true)
        {
            GetItem(ITEM_WET_ZOUKIN);
            return;
        }

        //素手
        DisplayMessage("バケツがひっくり返ってしまったようだ");
    }

    //間違いを見つける
    public void PushButtonWallPaper()
    {
        if (panelBlackLight.activeSelf == true)
        {
            DisplayMessage("暗くてよく見えない");
            return;
        }

        if (userData.hasFoundMistake == 0)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("correct", 0f);
            DisplayMessage("間違いを見つけた");
            imageCorrectMark3_1.SetActive(true);
            userData.hasFoundMistake = 1;
            DataSave();
        }
    }

    //色スイッチを押す
    public void PushButtonColorSwitch(int sw_Number)
    {
        ChangeSwitchColor(sw_Number);
    }

    //色スイッチの画像を次の色に変える
    void ChangeSwitchColor(int sw_Number)
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("switch", 0f);
        switchColorList[sw_Number] = switchColorList[sw_Number] + 1;
        if (switchColorList[sw_Number] > COLOR_PURPLE)
        {
            switchColorList[sw_Number] = COLOR_GRAY;
        }
        colorSwitch[sw_Number].GetComponent<Image>().sprite = colorSwitchPicture[switchColorList[sw_Number]];
        CheckSwitchColor();
    }

    //色スイッチの正解判定
    void CheckSwitchColor()
    {
        if (switchColorList[0] == COLOR_BLUE &&
            switchColorList[1] == COLOR_ORANGE &&
            switchColorList[2] == COLOR_PURPLE &&
            switchColorList[3] == COLOR_GREEN &&
            switchColorList[4] == COLOR_RED)
        {
            //クリア
            foreach (GameObject sw in colorSwitch)
            {
                sw.GetComponent<Button>().interactable = false;
            }
            imageCorrectMark3_2.SetActive(true);
            userData.hasClearedColorQuest = 1;
            DataSave();
            QuestClearCheck();
        }
    }

    //雑巾をとる
    public void PushButtonZoukin()
    {
        GetItem(ITEM_ZOUKIN);
    }

    //矢印スイッチの前の壁紙を開く
    public void PushButtonArrowBoard()
    {
        panelWalls.transform.localPosition = new Vector3(-4608f, -2048f, 0f);
        DisplayMessage("何かのスイッチだろうか・・・？");
        HideSideButton();
        DisplayBackButton();
    }

    //窓のラクガキを拭く
    public void PushButtonYogore()
    {
        //消しゴムで消そうとした時
        if (c_ToggleItemEraser.isOn == true)
        {
            DisplayMessage("消しゴムでは消せないようだ");
            return;
        }
        //乾いた雑巾で拭こうとした時
        else if (c_ToggleItemZoukin.isOn == true && userData.hasWetZoukin == 0)
        {
            DisplayMessage("乾いたぞうきんでは消せないようだ");
            return;
        }
        //ぬれぞうきんで拭く
        else if (c_ToggleItemZoukin.isOn == true && userData.hasWetZoukin == 1)
        {
            SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("wipe", 0f);
            Destroy(buttonYogore);
            textWindow.SetActive(true);
            DisplayMessage("窓の汚れをキレイに拭き取った");
            userData.hasUsedWetZoukin = 1;
            DataSave();
            return;
        }

        //無活性状態で触った時
        DisplayMessage("水性ペンでラクガキされているようだ");
    }

    //暗い階段のドアの鍵を取る
    public void PushButtonLightEffect()
    {
        if (c_ToggleItemHouki.isOn)
        {
            GetItem(ITEM_DOOR_KEY);
        }
        else
        {
            DisplayMessage("何か長いものがあれば届くかもしれない・・・");
        }
    }

    //矢印スイッチを押す
    public void PushButtonArrowSwitch(int sw_Number)
    {
        ChangeSwitchDirection(sw_Number);
    }

    //矢印スイッチの画像を次の向きに変える
    void ChangeSwitchDirection(int sw_Number)
    {
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("switch", 0f);
        switchDirectionList[sw_Number] = switchDirectionList[sw_Number] + 1;
        if (switchDirectionList[sw_Number] > ARROW_LEFT)
        {
            switchDirectionList[sw_Number] = ARROW_OVER;
        }
        arrowSwitch[sw_Number].GetComponent<Image>().sprite = arrowSwitchPicture[switchDirectionList[sw_Number]];
        CheckSwitchDirection();
    }

    //矢印スイッチの正解判定
    void CheckSwitchDirection()
    {
        if (switchDirectionList[0] == ARROW_RIGHT &&
            switchDirectionList[1] == ARROW_UNDER &&
            switchDirectionList[2] == ARROW_LEFT &&
            switchDirectionList[3] == ARROW_OVER)
        {
            //クリア
            foreach (GameObject sw in arrowSwitch)
            {
                sw.GetComponent<Button>().interactable = false;
            }
            imageCorrectMark4_2.SetActive(true);
            userData.hasClearedArrowQuest = 1;
            DataSave();
            QuestClearCheck();
        }
    }

    //クエスト達成確認
    void QuestClearCheck()
    {
        if (userData.hasClearedNumberQuest == 1 && userData.hasClearedColorQuest == 1 && userData.hasClearedArrowQuest == 1 && userData.hasClearedTextQuest == 1)
        {
            StartCoroutine("DelayClearAllQuest");
            Destroy(buttonLockerKey);
            buttonBall.transform.localPosition = new Vector3(275, -415, 0);
            userData.hasClearedAllQuest = 1;
            DataSave();
        }
        else
        {
            StartCoroutine("DelayClearQuest");
            if (userData.hasEraser == 0)
            {
                imageEraser.SetActive(true);
            }
        }
    }

    //クエスト達成演出
    IEnumerator DelayClearQuest()
    {
        NonActiveBackButton();
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("correct", 0f);
        yield return new WaitForSeconds(1f);
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("gogogo_short", 0f);
        iTween.ShakePosition(panelWalls, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.75f));
        yield return new WaitForSeconds(1f);
        DisplayMessage("教室が少し揺れた");
        yield return new WaitForSeconds(0.25f);
        ActiveBackButton();
    }

    IEnumerator DelayClearAllQuest()
    {
        NonActiveBackButton();
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("correct", 0f);
        yield return new WaitForSeconds(1f);
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("gogogo_long", 0f);
        iTween.ShakePosition(panelWalls, iTween.Hash("x", 0.2f, "y", 0.2f, "time", 1.5f));
        yield return new WaitForSeconds(1.75f);
        DisplayMessage("教室が激しく揺れた");
        yield return new WaitForSeconds(0.25f);
        ActiveBackButton();
    }

    //ボール蹴り演出
    IEnumerator DelayKickedBall()
    {
        NonActiveSideButton();
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("kick_ball", 0f);
        iTween.ShakePosition(panelWalls, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.25f));
        yield return new WaitForSeconds(0.5f);
        DisplayMessage("ボールを思いっきり蹴った");
        yield return new WaitForSeconds(0.25f);
        ActiveSideButton();
    }

    //クリア後のアクション
    IEnumerator DelayOpenDoor()
    {
        HideSideButton();
        buttonMoveDoor.GetComponent<Button>().interactable = false;
        buttonLightSwitch.GetComponent<Button>().interactable = false;
        SingletonMonoBehaviourOld<AudioManager>.Instance.PlaySE("sliding_door", 0f);
        Animator doorAnim = imageMoveDoor.GetComponent<Animator>();
        doorAnim.SetBool("isOpen", true);
        yield return new WaitForSeconds(0.75f);
        SingletonMonoBehaviour<SceneNavigator>.Instance.Change("EndingScene", 2.5f);
    }
}
