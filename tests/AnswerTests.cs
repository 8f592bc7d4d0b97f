using System.Linq;
using UnityEngine;
using Xunit;

// The answer activity (HxAnswer, window 28): the activity list's Join of activity 28 opens it with the game
// server's question (2801); a choice picked is answered (2802), the result shows as a tip with the next question, the
// last answer closes the window.
[Collection("InGame")]
public class AnswerTests
{
    readonly InGame game;
    public AnswerTests(InGame game) => this.game = game;
    const string W = "Answer(Clone)/Answer_Window/";

    [Fact]
    public void JoinedItShowsTheQuestionAnswersWithTheResultAndTheNextAndClosesAfterTheLast()
    {
        game.Send("Activity", "UIActivity", "Join", "28");
        string first = Player.Do("screen");
        Assert.Contains(W + "Question: 《海贼王》中路飞的梦想是成为什么？", first);
        Assert.Contains(W + "AnswerPart_Text/Answer_2: 海贼王", first);
        // 30 s less 0.2 is 29.8, shown as 29, so the clock drops the fraction.
        Assert.Contains(W + "Time_Text: 00:00:29", first);       // 30 seconds, 0.2 gone
        Player.Do("click " + W + "AnswerPart_Text/Answer_2");
        Player.Do("click " + W + "Answer_Btn");
        // Answer_2 sends choice 2, so the choice is the button's number and not a 0-based index.
        Assert.Contains("\"choice\":2", GameServer.Requests.Last().request);
        string next = Player.Do("screen");
        Assert.Contains("MyMsgObj/Tip: 回答正确！", next);
        Assert.Contains(W + "Question: 草帽海贼团的剑士是谁？", next);
        Player.Do("click " + W + "AnswerPart_Text/Answer_1");
        Player.Do("click " + W + "Answer_Btn");
        Player.Do("wait 1");
        string last = Player.Do("screen");
        Assert.Contains("MyMsgObj/Tip: 回答错误，正确答案是：索隆", last);
        Assert.Null(GameObject.Find("Answer(Clone)"));
    }

    [Fact]
    public void AnsweringWithNoChoicePickedChangesNothing()
    {
        game.Send("Activity", "UIActivity", "Join", "28");
        // Counting the requests first means any 2802 sent by the empty answer would raise the
        // count.
        int asked = GameServer.Requests.Count;
        Player.Do("click " + W + "Answer_Btn");
        Assert.Equal(asked, GameServer.Requests.Count);
        Assert.Contains(W + "Question: ", Player.Do("screen"));
        // The window is closed here so the next test in the shared InGame collection starts
        // without it.
        Player.Do("click " + W + "Close_Btn");
        Player.Do("wait 1");
        Assert.Null(GameObject.Find("Answer(Clone)"));
    }
}
