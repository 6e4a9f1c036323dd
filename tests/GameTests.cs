/*
 * xUnit tests that drive GameManager through its public button handlers and reload the scene with
 * Classroom.Load to check what the game saved and restores. STAGES holds the puzzle solutions in
 * play order, and PlayTo runs the first N of them so a test can start mid-game. NewGame clears
 * saved progress and returns a fresh game with the opening help closed. Screen captures what the
 * stubs print, so tests can check sounds, shakes, scene loads, shares and opened links. The stubs
 * keep static state and PlayerPrefs persists to a file, so the tests must run one after another.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//スタンドインは静的な状態を共有するので、テストは順に走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    //消す文字
    static readonly int[] ERASED = { 1, 2, 3, 5, 6, 7, 9, 11, 13 };

    //ゲームの段階：それぞれを順に進める
    static readonly Action<GameManager>[] STAGES =
    {
        game => { game.PushButtonZoukin(); game.PushButtonGetItem(); },
        game => Answer(game, "11", "2"),
        game => TapEach(game.PushButtonColorSwitch, 1, 3, 5, 2, 4),
        game => TapEach(game.PushButtonArrowSwitch, 1, 2, 1, 2),
        game => { game.PushButtonEraser(); game.PushButtonGetItem(); },
        game => { Classroom.Select(game, 1); foreach (int i in ERASED) game.PushButtonText(i); Classroom.Select(game, 1); },
        game => game.PushButtonBall(),
        game =>
        {
            game.PushButtonDropLockerKey(); game.PushButtonGetItem();
            Classroom.Select(game, 2); game.PushButtonLockerLock(); Classroom.Select(game, 2);
            // Tapping the closed locker opens it, as the Locker test checks, showing the water and
            // the empty bucket used next.
            game.PushButtonLockerClose();
        },
        game =>
        {
            game.PushButtonHouki(); game.PushButtonGetItem();
            // Watering the selected cloth pops up the wet cloth as a new item, hence the second
            // PushButtonGetItem before wiping the window.
            Classroom.Select(game, 0); game.PushButtonWater(); game.PushButtonGetItem();
            game.PushButtonYogore(); Classroom.Select(game, 0);
        },
        game => game.PushButtonWallPaper(),
        game =>
        {
            // The light effect appears in the dark only once the wallpaper mistake of the previous
            // stage is found; the broom in slot 3 takes the door key from it, and the second
            // SwitchLight turns the light back on.
            SwitchLight(game);
            Classroom.Select(game, 3); game.PushButtonLightEffect(); game.PushButtonGetItem(); Classroom.Select(game, 3);
            SwitchLight(game);
        },
    };
    /// <summary>
    /// Running stages 0 to 5 solves the board, colour, arrow and letter puzzles, which is when the
    /// keys drop.
    /// </summary>
    const int FOUR_SOLVED = 6;
    /// <summary>
    /// Equal to STAGES.Length, so PlayTo with it runs every stage.
    /// </summary>
    const int ALL = 11;

    //セーブを消して新しいゲームを始め、オープニングを閉じる
    static GameManager NewGame()
    {
        // Resetting needs a loaded game, so one load is spent on FlagAllReset and a second load
        // starts from the cleared save with the opening help up.
        Classroom.Load().FlagAllReset();
        GameManager game = Classroom.Load();
        game.PushButtonHelpClose();
        return game;
    }

    static void PlayTo(GameManager game, int stage)
    {
        // Runs stages 0 up to stage - 1; PlayTo(game, 1) only picks up the cloth.
        for (int i = 0; i < stage; i++)
        {
            STAGES[i](game);
        }
    }

    static void Answer(GameManager game, string left, string right)
    {
        // Sets both fields directly, unlike Program's type command, so it writes even into a
        // disabled field before ChangeBoardAnswer reads them.
        game.inputFieldLeftAnswer.GetComponent<InputField>().text = left;
        game.inputFieldRightAnswer.GetComponent<InputField>().text = right;
        game.ChangeBoardAnswer();
    }

    //スイッチごとに押す回数
    static void TapEach(Action<int> button, params int[] taps)
    {
        // For example, TapEach(PushButtonColorSwitch, 1, 3, 5, 2, 4) taps switch 0 once, switch 1
        // three times and switch 4 four times.
        for (int sw = 0; sw < taps.Length; sw++)
        {
            for (int i = 0; i < taps[sw]; i++)
            {
                button(sw);
            }
        }
    }

    //上を３回、下を２回で明かりが切り替わる
    static void SwitchLight(GameManager game)
    {
        // Opens the close-up of the switch first. Each call flips the light, so two calls restore
        // it; the LightSwitch test shows four upper taps before the two lower ones do not count.
        game.PushButtonLightSwitch();
        game.PushButtonLightSwitchOver();
        game.PushButtonLightSwitchOver();
        game.PushButtonLightSwitchOver();
        game.PushButtonLightSwitchUnder();
        game.PushButtonLightSwitchUnder();
    }

    //画面に出た行
    static string Screen(Action play)
    {
        // Everything printed while play runs goes to the StringWriter instead of the real console.
        TextWriter console = Console.Out;
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        try
        {
            play();
        }
        finally
        {
            // Restored in finally so a failing assertion inside play does not leave later output
            // captured.
            Console.SetOut(console);
        }
        return screen.ToString();
    }

    static string TextOf(GameObject obj) => obj.GetComponent<Text>().text;
    static Sprite SpriteOf(GameObject obj) => obj.GetComponent<Image>().sprite;
    static Toggle Slot(GameManager game, int slot) => game.toggleItemList[slot].GetComponent<Toggle>();
    static string Message(GameManager game) => TextOf(game.textMessage);
    /// <summary>
    /// The wall panel's position tells which view is shown: each step right moves x by -1536, and
    /// close-ups such as the board sit at y -2048.
    /// </summary>
    static Vector3 Wall(GameManager game) => game.panelWalls.transform.localPosition;

    [Fact]
    public void NewGameShowsTheOpeningHelpOnce()
    {
        Classroom.Load().FlagAllReset();
        GameManager game = Classroom.Load();
        Assert.True(game.panelBlackBack.activeSelf);
        Assert.True(game.imageHelp.activeSelf);
        game.PushButtonHelpClose();
        Assert.False(game.imageHelp.activeSelf);
        Assert.False(game.panelBlackBack.activeSelf);

        // After a reload the help stays closed, so closing it was saved.
        game = Classroom.Load();
        Assert.False(game.imageHelp.activeSelf);
        Assert.False(game.panelBlackBack.activeSelf);
    }

    [Fact]
    public void RestartRestoresTheProgress()
    {
        GameManager game = NewGame();
        PlayTo(game, FOUR_SOLVED);
        // Reloading mid-game; the ball's moved position shows the four-solved state came back, and
        // the remaining stages then run on the reloaded game.
        game = Classroom.Load();
        Assert.Equal(new Vector3(275, -415, 0), game.buttonBall.transform.localPosition);
        for (int i = FOUR_SOLVED; i < ALL; i++)
        {
            STAGES[i](game);
        }

        game = Classroom.Load();
        // Slot order is fixed: cloth 0 (wet by now), eraser 1, locker key 2, broom 3, door key 4.
        Sprite[] items = { game.s_Wet_Zoukin, game.s_Eraser, game.s_Locker_Key, game.s_Houki, game.s_Door_Key };
        for (int slot = 0; slot < items.Length; slot++)
        {
            Assert.True(Slot(game, slot).interactable);
            Assert.True(game.imageItemList[slot].activeSelf);
            Assert.Same(items[slot], SpriteOf(game.imageItemList[slot]));
        }
        Assert.All(new[] { game.imageCorrectMark1_2, game.imageCorrectMark3_2, game.imageCorrectMark4_2, game.imageCorrectMark2_3, game.imageCorrectMark3_1 },
            mark => Assert.True(mark.activeSelf));
        Assert.Equal("11", game.inputFieldLeftAnswer.GetComponent<InputField>().text);
        Assert.False(game.inputFieldLeftAnswer.GetComponent<InputField>().interactable);
        Assert.False(game.inputFieldRightAnswer.GetComponent<InputField>().interactable);
        Assert.All(game.colorSwitch, sw => Assert.False(sw.GetComponent<Button>().interactable));
        Assert.All(game.arrowSwitch, sw => Assert.False(sw.GetComponent<Button>().interactable));
        // Pictures follow the tap count: switch 0 was tapped once, giving arrowSwitchPicture[1],
        // and switch 2 five times, giving colorSwitchPicture[5].
        Assert.Same(game.arrowSwitchPicture[1], SpriteOf(game.arrowSwitch[0]));
        Assert.Same(game.colorSwitchPicture[5], SpriteOf(game.colorSwitch[2]));
        Assert.False(game.textSwitch[1].activeSelf);
        Assert.True(game.textSwitch[0].activeSelf);
        Assert.False(game.buttonBall.activeSelf);
        Assert.True(game.imageKickedBall.activeSelf);
        Assert.False(game.imageLockerLock.activeSelf);
        Assert.False(game.imageFullBucket.activeSelf);
        Assert.True(game.imageEmptyBucket.activeSelf);
        Assert.False(game.buttonYogore.activeSelf);
        Assert.True(game.textWindow.activeSelf);
    }

    [Fact]
    public void ResetStartsANewGame()
    {
        GameManager game = NewGame();
        PlayTo(game, 1);
        // Reset after only the cloth was picked; the reload shows the help again, the cloth back
        // in the room and slot 0 disabled.
        game.FlagAllReset();

        game = Classroom.Load();
        Assert.True(game.imageHelp.activeSelf);
        Assert.True(game.buttonZoukin.activeSelf);
        Assert.False(Slot(game, 0).interactable);
    }

    [Fact]
    public void LookingAround()
    {
        GameManager game = NewGame();
        // From x 0, four steps right pass the three other walls and wrap back to 0; one step left
        // from 0 wraps to -4608.
        foreach (float x in new[] { -1536f, -3072f, -4608f, 0f })
        {
            game.PushButtonRight();
            Assert.Equal(new Vector3(x, 0, 0), Wall(game));
        }
        game.PushButtonLeft();
        Assert.Equal(new Vector3(-4608, 0, 0), Wall(game));

        game.PushButtonBoard();
        Assert.Equal(new Vector3(0, -2048, 0), Wall(game));
        Assert.False(game.buttonLeft.activeSelf);
        Assert.False(game.buttonRight.activeSelf);
        Assert.True(game.buttonBack.activeSelf);
        Assert.True(game.buttonMessage.activeSelf);
        game.PushButtonMessage();
        Assert.False(game.buttonMessage.activeSelf);
        // Back returns to the wall the board was opened from, not to the first wall.
        game.PushButtonBack();
        Assert.Equal(new Vector3(-4608, 0, 0), Wall(game));
        Assert.True(game.buttonLeft.activeSelf);
        Assert.True(game.buttonRight.activeSelf);
        Assert.False(game.buttonBack.activeSelf);

        Assert.Contains("sound clock", Screen(game.PushButtonClock));
        Assert.True(game.buttonMessage.activeSelf);
        Assert.Equal("時計の針は9時を指している", Message(game));
    }

    [Fact]
    public void MenuAndHelp()
    {
        GameManager game = NewGame();
        game.PushButtonMenuOpen();
        Assert.True(game.panelBlackBack.activeSelf);
        Assert.True(game.imageMenu.activeSelf);
        game.PushButtonMenuClose();
        Assert.False(game.panelBlackBack.activeSelf);
        Assert.False(game.imageMenu.activeSelf);

        game.PushButtonMenuOpen();
        // Help opened from the menu replaces it, and closing help also removes the dark backing
        // panel.
        game.PushButtonHelp();
        Assert.False(game.imageMenu.activeSelf);
        Assert.True(game.imageHelp.activeSelf);
        game.PushButtonHelpClose();
        Assert.False(game.imageHelp.activeSelf);
        Assert.False(game.panelBlackBack.activeSelf);
    }

    [Fact]
    public void HintPlaysTheVideoAndShowsTheHint()
    {
        GameManager game = NewGame();
        game.PushButtonMenuOpen();
        // The ad stub rewards at once, so the hint is already showing when PushButtonHint returns.
        Assert.Contains("ad shown", Screen(game.PushButtonHint));
        Assert.False(game.imageMenu.activeSelf);
        Assert.True(game.imageHint.activeSelf);
        Assert.Equal("アイテムを入手しよう", TextOf(game.textHintTitle));
        Assert.StartsWith("まずは怪しいところをタップして", TextOf(game.textHintBody));

        game.PushButtonHintClose();
        Assert.False(game.imageHint.activeSelf);
        Assert.False(game.panelBlackBack.activeSelf);
    }

    [Fact]
    public void HintFollowsTheStages()
    {
        // Twelve titles for eleven stages: the last one is shown after every stage is done.
        string[] titles = {
            "アイテムを入手しよう", "黒板の問題", "カラースイッチの問題", "矢印の問題", "教室の変化　その１", "暗号文の問題",
            "教室の変化　その２", "ロッカーの鍵", "窓の汚れ", "間違い探し", "部屋の明かり", "全ての謎は解かれた" };
        GameManager game = NewGame();
        for (int stage = 0; stage < titles.Length; stage++)
        {
            game.PushButtonMenuOpen();
            game.PushButtonHint();
            Assert.Equal(titles[stage], TextOf(game.textHintTitle));
            game.PushButtonHintClose();
            // Stops after STAGES[10], since no stage follows the final title.
            if (stage < STAGES.Length)
            {
                STAGES[stage](game);
            }
        }
    }

    [Fact]
    public void HomeLoadsTheTitleOnce()
    {
        GameManager game = NewGame();
        string screen = Screen(() =>
        {
            // Only the first home tap loads the title scene; the second home tap and the share and
            // tweet taps after it print nothing.
            game.PushButtonHome();
            game.PushButtonHome();
            game.PushButtonShare();
            game.PushButtonTweet();
        });
        Assert.Single(screen.Split('\n'), line => line == "scene TitleScene");
        Assert.DoesNotContain("share ", screen);
        Assert.DoesNotContain("tweet ", screen);
    }

    [Fact]
    public void ShareAndTweetTheGame()
    {
        GameManager game = NewGame();
        string screen = Screen(() =>
        {
            game.PushButtonShare();
            game.PushButtonTweet();
        });
        // Share gets the text and the address as separate arguments, while the tweet joins title,
        // tagline and address with line breaks.
        Assert.Contains("share 名探偵ひよこ「教室編」", screen);
        Assert.Contains(" http://links.example/DetectiveHiyoko", screen);
        Assert.Contains("tweet 名探偵ひよこ「教室編」\n女性や子供に大人気！脳トレ脱出ゲーム\nhttp://links.example/DetectiveHiyoko", screen);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        GameManager game = NewGame();
        string screen = Screen(() =>
        {
            game.PushButtonMoreApp();
            game.PushButtonReview();
            game.PushButtonAppHiyoko();
            game.PushButtonAppShisensho();
            game.PushButtonAppSimple();
        });
        // Each handler opens exactly one address in this order; the empty last part follows the
        // newline ending the fifth line.
        Assert.Equal(new[] {
            "open http://links.example/MoreApps", "open market://details?id=com.example.DetectiveHiyoko",
            "open http://links.example/hiyoko_anzan", "open http://links.example/shisensho",
            "open http://links.example/SimpleMathAndroid", "" }, screen.Split('\n'));
    }

    [Fact]
    public void PickingUpItems()
    {
        // Each pickup fills a fixed slot with its sprite; the wet cloth replaces the dry one in
        // slot 0 rather than taking a new slot.
        GameManager game = NewGame();
        (Action pick, string text, Sprite sprite, int slot)[] items = {
            (game.PushButtonZoukin, "ぞうきんを手に入れた", game.s_Normal_Zoukin, 0),
            (game.PushButtonEraser, "消しゴムを手に入れた", game.s_Eraser, 1),
            (game.PushButtonDropLockerKey, "ロッカーの鍵を手に入れた", game.s_Locker_Key, 2),
            (game.PushButtonHouki, "ホウキを手に入れた", game.s_Houki, 3),
            (() => { Classroom.Select(game, 3); game.PushButtonLightEffect(); }, "ドアの鍵を手に入れた", game.s_Door_Key, 4),
            (() => { Classroom.Select(game, 0); game.PushButtonWater(); }, "ぞうきんは濡れてしまった", game.s_Wet_Zoukin, 0),
        };
        foreach (var item in items)
        {
            item.pick();
            Assert.True(game.buttonGetItem.activeSelf);
            Assert.Equal(item.text, TextOf(game.textGetItem));
            Assert.Same(item.sprite, SpriteOf(game.imageGetItem));
            Assert.True(Slot(game, item.slot).interactable);
            Assert.True(game.imageItemList[item.slot].activeSelf);
            Assert.Same(item.sprite, SpriteOf(game.imageItemList[item.slot]));
            // Closing the pickup popup also hides the dark backing panel.
            game.PushButtonGetItem();
            Assert.False(game.buttonGetItem.activeSelf);
            Assert.False(game.panelBlackBack.activeSelf);
        }
    }

    [Fact]
    public void NumberBoard()
    {
        GameManager game = NewGame();
        // A wrong answer shows no mark and leaves the fields editable for another try.
        Answer(game, "11", "3");
        Assert.False(game.imageCorrectMark1_2.activeSelf);
        Assert.True(game.inputFieldLeftAnswer.GetComponent<InputField>().interactable);

        // The right answer, 11 and 2, disables both fields, reveals the eraser and shakes the
        // walls for 0.75 s.
        string screen = Screen(() => Answer(game, "11", "2"));
        Assert.True(game.imageCorrectMark1_2.activeSelf);
        Assert.False(game.inputFieldLeftAnswer.GetComponent<InputField>().interactable);
        Assert.False(game.inputFieldRightAnswer.GetComponent<InputField>().interactable);
        Assert.True(game.imageEraser.activeSelf);
        Assert.Contains("panelWalls shakes for 0.75 s", screen);
        Assert.Equal("教室が少し揺れた", Message(game));
    }

    [Fact]
    public void ColourSwitches()
    {
        GameManager game = NewGame();
        // Six pictures cycle: after n taps switch 0 shows colorSwitchPicture[n % 6], so the sixth
        // tap brings it back to picture 0 and the solution below starts from a fresh switch.
        for (int color = 1; color <= 6; color++)
        {
            game.PushButtonColorSwitch(0);
            Assert.Same(game.colorSwitchPicture[color % 6], SpriteOf(game.colorSwitch[0]));
        }
        Assert.False(game.imageCorrectMark3_2.activeSelf);

        // Solving disables every colour switch so the answer cannot be changed.
        TapEach(game.PushButtonColorSwitch, 1, 3, 5, 2, 4);
        Assert.True(game.imageCorrectMark3_2.activeSelf);
        Assert.All(game.colorSwitch, sw => Assert.False(sw.GetComponent<Button>().interactable));
    }

    [Fact]
    public void ArrowSwitches()
    {
        GameManager game = NewGame();
        // Four arrow pictures cycle the same way, turn % 4, ending back at picture 0.
        for (int turn = 1; turn <= 4; turn++)
        {
            game.PushButtonArrowSwitch(0);
            Assert.Same(game.arrowSwitchPicture[turn % 4], SpriteOf(game.arrowSwitch[0]));
        }
        Assert.False(game.imageCorrectMark4_2.activeSelf);

        TapEach(game.PushButtonArrowSwitch, 1, 2, 1, 2);
        Assert.True(game.imageCorrectMark4_2.activeSelf);
        Assert.All(game.arrowSwitch, sw => Assert.False(sw.GetComponent<Button>().interactable));
    }

    [Fact]
    public void ErasingLetters()
    {
        GameManager game = NewGame();
        // Stage 0 and the board answer come first, since solving the board reveals the eraser.
        PlayTo(game, 1);
        game.PushButtonEraser();
        game.PushButtonGetItem();
        game.PushButtonPaper();
        // A letter tapped with no item chosen stays; with the cloth chosen it stays too and a
        // message explains why.
        game.PushButtonText(1);
        Assert.True(game.textSwitch[1].activeSelf);
        Classroom.Select(game, 0);
        game.PushButtonText(1);
        Assert.True(game.textSwitch[1].activeSelf);
        Assert.Equal("ぞうきんでは拭けないようだ", Message(game));

        Classroom.Select(game, 1);
        // Erasing letter 0 as well as the right ones leaves the puzzle unsolved.
        game.PushButtonText(0);
        foreach (int i in ERASED)
        {
            game.PushButtonText(i);
        }
        Assert.False(game.textSwitch[0].activeSelf);
        Assert.False(game.imageCorrectMark2_3.activeSelf);

        // The paper brings every erased letter back, after which the right set alone solves it.
        game.PushButtonPaper();
        Assert.All(game.textSwitch, text => Assert.True(text.activeSelf));
        foreach (int i in ERASED)
        {
            game.PushButtonText(i);
        }
        Assert.True(game.imageCorrectMark2_3.activeSelf);
    }

    [Fact]
    public void AllFourSolvedDropTheKeys()
    {
        GameManager game = NewGame();
        game.PushButtonTrush();
        Assert.Equal("ゴミ箱がおいてある", Message(game));
        // Before all four puzzles are solved the ball cannot be kicked.
        game.PushButtonBall();
        Assert.True(game.buttonBall.activeSelf);

        // Solving the fourth puzzle shakes the walls for 1.5 s and moves the ball to (275, -415).
        string screen = Screen(() => PlayTo(game, FOUR_SOLVED));
        Assert.Contains("panelWalls shakes for 1.5 s", screen);
        Assert.Equal("教室が激しく揺れた", Message(game));
        Assert.False(game.buttonLockerKey.activeSelf);
        Assert.Equal(new Vector3(275, -415, 0), game.buttonBall.transform.localPosition);
        game.PushButtonTrush();
        Assert.Equal("何か光っているがゴミだらけで触りたくない", Message(game));

        // Kicking the ball knocks the bin over, turning it -90 degrees and revealing the dropped
        // locker key.
        screen = Screen(game.PushButtonBall);
        Assert.False(game.buttonBall.activeSelf);
        Assert.True(game.imageKickedBall.activeSelf);
        Assert.True(game.buttonDropLockerKey.activeSelf);
        Assert.Contains("buttonTrush turned (0, 0, -90)", screen);
        game.PushButtonTrush();
        Assert.Equal("ゴミ箱が転がっている", Message(game));
    }

    [Fact]
    public void Locker()
    {
        GameManager game = NewGame();
        // Tapping the closed locker before it is unlocked does not open it.
        game.PushButtonLockerClose();
        Assert.False(game.imageLockerOpen.activeSelf);
        game.PushButtonDropLockerKey();
        game.PushButtonGetItem();
        // Tapping the lock without the key chosen only opens its close-up, which stays until the
        // lock is opened.
        game.PushButtonLockerLock();
        Assert.True(game.imageLockerLock.activeSelf);
        Classroom.Select(game, 2);
        SwitchLight(game);
        // With the key chosen but the light off, the lock cannot be worked.
        game.PushButtonLockerLock();
        Assert.Equal("暗くてよく見えない", Message(game));
        Assert.True(game.imageLockerLock.activeSelf);

        SwitchLight(game);
        game.PushButtonLockerLock();
        Assert.False(game.imageLockerLock.activeSelf);
        // Opening the locker shows the water and the empty bucket and lets the broom be taken.
        game.PushButtonLockerClose();
        Assert.True(game.imageLockerOpen.activeSelf);
        Assert.False(game.imageLockerClose.activeSelf);
        Assert.False(game.imageFullBucket.activeSelf);
        Assert.True(game.imageWater.activeSelf);
        Assert.True(game.imageEmptyBucket.activeSelf);
        game.PushButtonHouki();
        Assert.Same(game.s_Houki, SpriteOf(game.imageItemList[3]));

        // PushButtonLockerOpen taps the open locker and closes it again.
        game.PushButtonLockerOpen();
        Assert.True(game.imageLockerClose.activeSelf);
        Assert.False(game.imageLockerOpen.activeSelf);
    }

    [Fact]
    public void WaterAndWindow()
    {
        GameManager game = NewGame();
        PlayTo(game, 1);
        game.PushButtonEraser();
        // The eraser popup is left open while the broom is tapped; only the items chosen later
        // matter here.
        game.PushButtonHouki();
        Classroom.Select(game, 1);
        game.PushButtonYogore();
        Assert.Equal("消しゴムでは消せないようだ", Message(game));
        Classroom.Select(game, 0);
        game.PushButtonYogore();
        Assert.Equal("乾いたぞうきんでは消せないようだ", Message(game));
        Classroom.Select(game, 3);
        // Watering with slot 3 chosen leaves the cloth dry; only the chosen cloth gets wet.
        game.PushButtonWater();
        Assert.Same(game.s_Normal_Zoukin, SpriteOf(game.imageItemList[0]));
        Assert.True(game.buttonYogore.activeSelf);

        Classroom.Select(game, 0);
        game.PushButtonWater();
        Assert.Same(game.s_Wet_Zoukin, SpriteOf(game.imageItemList[0]));
        game.PushButtonYogore();
        Assert.False(game.buttonYogore.activeSelf);
        Assert.True(game.textWindow.activeSelf);
    }

    [Fact]
    public void FindingTheMistake()
    {
        GameManager game = NewGame();
        // In the dark the wallpaper mistake cannot be found.
        SwitchLight(game);
        game.PushButtonWallPaper();
        Assert.False(game.imageCorrectMark3_1.activeSelf);

        SwitchLight(game);
        game.PushButtonWallPaper();
        Assert.True(game.imageCorrectMark3_1.activeSelf);
        Assert.Equal("間違いを見つけた", Message(game));
        // A third tap sets no message again, so finding the mistake only counts once.
        Assert.DoesNotContain("間違いを見つけた", Screen(game.PushButtonWallPaper));
    }

    [Fact]
    public void LightSwitch()
    {
        GameManager game = NewGame();
        game.PushButtonLightSwitch();
        Assert.Equal(new Vector3(-1536, -2048, 0), Wall(game));
        // Four upper taps before the two lower ones leave the light on, so the count must be
        // exact.
        for (int i = 0; i < 4; i++)
        {
            game.PushButtonLightSwitchOver();
        }
        game.PushButtonLightSwitchUnder();
        game.PushButtonLightSwitchUnder();
        Assert.False(game.panelBlackLight.activeSelf);
        SwitchLight(game);
        Assert.True(game.panelBlackLight.activeSelf);
        Assert.False(game.buttonLightEffect.activeSelf);
        SwitchLight(game);
        Assert.False(game.panelBlackLight.activeSelf);

        // Only after the mistake is found does darkness reveal the light effect, and only the
        // broom in slot 3 takes the door key from it.
        game.PushButtonWallPaper();
        SwitchLight(game);
        Assert.True(game.buttonLightEffect.activeSelf);
        SwitchLight(game);
        Assert.False(game.buttonLightEffect.activeSelf);
        SwitchLight(game);
        game.PushButtonLightEffect();
        Assert.False(Slot(game, 4).interactable);
        game.PushButtonHouki();
        Classroom.Select(game, 3);
        game.PushButtonLightEffect();
        Assert.True(Slot(game, 4).interactable);
        Assert.False(game.buttonLightEffect.activeSelf);
    }

    [Fact]
    public void DoorOpensWithItsKey()
    {
        GameManager game = NewGame();
        PlayTo(game, ALL);
        // Tapping the door, then its lock with no key, then with the locker key gives three
        // different messages.
        game.PushButtonDoor();
        Assert.Equal("ドアには鍵がかかっているようだ", Message(game));
        game.PushButtonDoorLock();
        Assert.Equal("解錠するには鍵が必要だ", Message(game));
        Classroom.Select(game, 2);
        game.PushButtonDoorLock();
        Assert.Equal("この鍵穴には合わないようだ", Message(game));
        Classroom.Select(game, 4);
        // In the dark the door key does not turn; once lit, the lock opens.
        SwitchLight(game);
        game.PushButtonDoorLock();
        Assert.True(game.imageDoorLock.activeSelf);

        SwitchLight(game);
        game.PushButtonDoorLock();
        Assert.False(game.imageDoorLock.activeSelf);
        // The unlocked door survives a reload, and tapping it then plays the open animation and
        // loads the ending scene.
        game = Classroom.Load();
        Assert.False(game.imageDoorLock.activeSelf);
        string screen = Screen(game.PushButtonDoor);
        Assert.Contains("imageMoveDoor isOpen = True", screen);
        Assert.Contains("scene EndingScene", screen);
    }
}
