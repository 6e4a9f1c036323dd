using UnityEngine;
using Xunit;

//スタンドインは静的な状態を共有するので、テストは順に走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    //セーブを消して新しいゲームを始める
    static GameManager NewGame()
    {
        Classroom.Load().FlagAllReset();
        return Classroom.Load();
    }

    [Fact]
    public void NewGameShowsTheOpeningHelpOnce()
    {
        GameManager game = NewGame();
        Assert.True(game.panelBlackBack.activeSelf);
        Assert.True(game.imageHelp.activeSelf);
        game.PushButtonHelpClose();
        Assert.False(game.imageHelp.activeSelf);
        Assert.False(game.panelBlackBack.activeSelf);

        game = Classroom.Load();
        Assert.False(game.imageHelp.activeSelf);
        Assert.False(game.panelBlackBack.activeSelf);
    }
}
