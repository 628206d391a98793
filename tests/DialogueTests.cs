/*
 * Checks the Dialogue component's flow: one line at a time drawn as a label, taps and GoNextByAnim
 * calls that advance it, animator Position values set per line, and what the end of the dialogue
 * switches. Build makes a camera, a CinemaCam animator, a player at x 3 and the character Fonos
 * with three lines and its Dialogue off; extra component types can be added to the character. The
 * "lang" preference picks the text: Persian passed through PersianFix.Persian.Fix, or the English
 * one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogueTests : GameTest
{
    GameObject player, npc, cam;

    /// <summary>
    /// IsItFirstPerson lines are drawn in FirstPersonColor. The three Pos values go to the Position
    /// integers of the player, character and camera animators when the line shows, for example 5, 6
    /// and 7 for the second line.
    /// </summary>
    static TextsClass Line(string fa, string eng, bool first, int pos1, int pos2, int camPos)
    {
        return new TextsClass { Text = fa, TextEng = eng, IsItFirstPerson = first, FirstPersonPos = pos1, SecondPersonPos = pos2, CameraPos = camPos };
    }

    // A character with three lines, its Dialogue off until something starts it.
    void Build(params System.Type[] more)
    {
        MakeCamera();
        cam = Make("CinemaCam", null, typeof(Animator));
        player = Make("Player", g => g.transform.position = new Vector3(3f, 0, 0), typeof(PointGo2), typeof(Animator));
        npc = Make("Fonos", g =>
        {
            var d = g.GetComponent<Dialogue>();
            d.enabled = false;
            d.Player = player; d.CameraObject = cam;
            d.FirstPersonColor = Color.yellow;
            d.Texts.Add(Line("سلام", "Hello", false, 0, 0, 0));
            d.Texts.Add(Line("چه خبر", "What news", true, 5, 6, 7));
            d.Texts.Add(Line("خداحافظ", "Goodbye", false, 8, 9, 10));
        }, new[] { typeof(Dialogue), typeof(Animator) }.Concat(more).ToArray());
        Host.Step();
    }

    /// <summary>
    /// Texts of every label in Host.Drawn; the tests use it to see which line is on screen.
    /// </summary>
    string[] Lines() { return Host.Drawn.Where(d => d.Kind == "Label").Select(d => d.Text).ToArray(); }

    void TapAway() { Host.Tap(5, 5); }

    [Fact]
    public void TalkingShowsTheLinesInOrderAndFreesWalkingAtTheEnd()
    {
        PlayerPrefs.SetString("lang", "fa");
        Build(typeof(StartTalking));
        var talk = npc.GetComponent<StartTalking>();
        // The asserts show PosNumberStart and PosNumberEnd becoming the character's Position when
        // talk begins and ends, and InMyHead becoming its ObjectSimple description.
        talk.Player = player; talk.PosNumberStart = 2; talk.PosNumberEnd = 3; talk.InMyHead = "دوست";
        var d = npc.GetComponent<Dialogue>();
        Assert.Empty(Lines());

        // The player walks up from the right and faces the character, as StartTalking asks when PlayerOnLeft is off.
        Host.TapWorld(npc.transform.position);
        // The walk up takes time: nothing shows after 1 s, and after 4 s in all the first line is
        // up and walking is disabled.
        Host.Run(1f);
        Assert.Empty(Lines());
        Host.Run(3f);
        Assert.True(player.GetComponent<PointGo2>().DisableWalking);
        Assert.Equal(2, npc.GetComponent<Animator>().GetInteger("Position"));
        Assert.Equal(new[] { PersianFix.Persian.Fix("سلام", 99) }, Lines());
        // Fix changes the string, so the drawn label is not the raw text.
        Assert.NotEqual("سلام", Lines()[0]);
        // The first line is not first person, so it is drawn in white rather than
        // FirstPersonColor.
        Assert.Equal(Color.white, Host.Drawn.Last().Color);

        TapAway();
        Assert.Equal(1, d.DialogueNumber);
        Assert.Equal(new[] { PersianFix.Persian.Fix("چه خبر", 99) }, Lines());
        Assert.Equal(Color.yellow, Host.Drawn.Last().Color);
        Assert.Equal(5, player.GetComponent<Animator>().GetInteger("Position"));
        Assert.Equal(6, npc.GetComponent<Animator>().GetInteger("Position"));
        Assert.Equal(7, cam.GetComponent<Animator>().GetInteger("Position"));

        TapAway();
        Assert.Equal(new[] { PersianFix.Persian.Fix("خداحافظ", 99) }, Lines());
        Assert.False(d.Finished);
        Assert.True(player.GetComponent<PointGo2>().DisableWalking);

        // The tap past the last line ends the talk within 0.1 s. The labels are gone, walking is
        // free, the Dialogue is disabled, Position is 3, and StartTalking has been removed from
        // the character.
        TapAway();
        Host.Run(0.1f);
        Assert.True(d.Finished);
        Assert.Empty(Lines());
        Assert.False(player.GetComponent<PointGo2>().DisableWalking);
        Assert.False(d.enabled);
        Assert.Equal(3, npc.GetComponent<Animator>().GetInteger("Position"));
        Assert.Equal("دوست", npc.GetComponent<ObjectSimple>().objectDescription[0].itemDesc);
        Assert.Null(npc.GetComponent<StartTalking>());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PreventChangeHoldsALineOnlyAgainstTapsAndTheLevelGoesOnAfterTheEnd()
    {
        PlayerPrefs.SetString("lang", "eng");
        Build(typeof(GoLeveLAfterDialogue), typeof(StartTalking));
        npc.GetComponent<GoLeveLAfterDialogue>().LevelToGo = "Episode02";
        npc.GetComponent<StartTalking>().Player = player;
        npc.GetComponent<StartTalking>().InMyHeadEng = "A friend";
        var stopper = Make("Anim", g => g.GetComponent<DialogueStopper>().DialogueObj = npc, typeof(DialogueStopper)).GetComponent<DialogueStopper>();
        var d = npc.GetComponent<Dialogue>();
        Host.TapWorld(npc.transform.position);
        Host.Run(4f);
        Assert.Equal(new[] { "Hello" }, Lines());

        // While changes are prevented, two taps leave the line in place, but GoNextByAnim still
        // advances it.
        stopper.PreventChangeDialogue();
        TapAway();
        TapAway();
        Assert.Equal(new[] { "Hello" }, Lines());
        d.GoNextByAnim();
        Host.Step();
        Assert.Equal(new[] { "What news" }, Lines());

        stopper.AllowChangeDialogue();
        TapAway();
        Assert.Equal(new[] { "Goodbye" }, Lines());
        // Two GoNextByAnim calls from the last line finish the dialogue, and DialogueNumber stays
        // at 2, the last index of the three lines.
        d.GoNextByAnim();
        d.GoNextByAnim();
        Assert.True(d.Finished);
        Assert.Equal(2, d.DialogueNumber);
        ObjectSimple simple = npc.GetComponent<ObjectSimple>();
        // One step later the English description InMyHeadEng has been set, and within 0.5 s
        // GoLeveLAfterDialogue has loaded Episode02.
        Host.Step();
        Assert.Equal("A friend", simple.objectDescription[0].itemDescEng);
        Host.Run(0.5f);
        Assert.Equal("Episode02", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }
}
