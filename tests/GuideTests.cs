using Xunit;

// The new-player guide (HxNewGuide over the guide table's steps, HxGuideTriggerNode): guidTask:1 is entered when
// the menu is done while trunk task 1200 is in progress; its next step guidTask:2 (the end step) comes with a
// "go on", and goes back to guidTask:1 with a "go back".
[Collection("InGame")]
public class GuideTests
{
    readonly InGame game;
    /// <summary>
    /// The game is shared by every test in the InGame collection, so guide state carries from one
    /// test to the next.
    /// </summary>
    public GuideTests(InGame game) => this.game = game;

    /// <summary>
    /// Posts one screen event and returns the guide's current step id, where "" means no step.
    /// </summary>
    string After(string node, string from, string thingsName)
    {
        game.Send(node, from, thingsName);
        return HxNewGuide.instance().CurTaskId();
    }

    [Fact]
    public void GuideStartsOnTheMenuForTheTrunkTaskGoesOnAndBack()
    {
        Assert.Equal("guidTask:1", After("GameMenu", "UIGameMenu", "Done"));
        Assert.Equal("guidTask:2", After("Menu", "UIGrip", "Show"));     // go on
        Assert.Equal("guidTask:1", After("Daily", "UIDaily", "Hide"));   // go back
    }

    [Fact]
    public void AStepWaitsForItsOwnActsAndTheGuideIsOverAfterItsEndStep()
    {
        Assert.Equal("guidTask:1", After("GameMenu", "UIGameMenu", "Done"));
        // An event that belongs to another step leaves the current step as it is.
        Assert.Equal("guidTask:1", After("Daily", "UIDaily", "Hide"));   // guidTask:1 has no way back
        Assert.Equal("guidTask:2", After("Menu", "UIGrip", "Show"));
        Assert.Equal("", After("Menu", "UIGrip", "Show"));              // after the end step: over
    }
}
