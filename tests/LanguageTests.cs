/*
 * Covers how the language choice is stored under the lang key and how text components reshape
 * Persian for display. UiText sets the text first and adds the fixer component afterwards, steps
 * once and returns the result. The expected strings pin the exact output characters. English text
 * must pass through unchanged, and the end-only objects must wait for the end key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LanguageTests : GameTest
{
    static string UiText(string text, System.Type fixer)
    {
        GameObject g = Make("Text", null, typeof(UnityEngine.UI.Text));
        g.GetComponent<UnityEngine.UI.Text>().text = text;
        // The fixer is added after the text is set, so it sees that text when it first runs.
        g.AddComponent(fixer);
        Host.Step();
        return g.GetComponent<UnityEngine.UI.Text>().text;
    }

    [Fact]
    public void ChosenLanguageIsStoredAndPersianLabelsShowJoined()
    {
        Make("Lang", g => g.GetComponent<LangSetter>().SetToFarsi = true, typeof(LangSetter));
        // The stored choice fa is expected to survive Host.Reset.
        Host.Reset();
        Assert.Equal("fa", PlayerPrefs.GetString("lang"));
        Assert.True(Make("FaOnly", null, typeof(IfLangChange)).activeSelf);
        // With fa chosen, a default IfLangChange stays active, while DeactivIfFa hides its object.
        Assert.False(Make("EngOnly", g => g.GetComponent<IfLangChange>().DeactivIfFa = true, typeof(IfLangChange)).activeSelf);

        Assert.Equal("\uFEE1\uFEFC\uFEB3", UiText("سلام", typeof(PersianUiText)));
        GameObject mesh = Make("Mesh", g => g.GetComponent<TextMesh>().text = "بازی Game", typeof(TextMesh), typeof(Persian3dText));
        Host.Step();
        // In mixed text the English word comes first, followed by the reshaped Persian part.
        Assert.Equal("Game \uFBFC\uFEAF\uFE8E\uFE91", mesh.GetComponent<TextMesh>().text);
        Assert.Equal("Hello world", UiText("Hello world", typeof(PersianUiText)));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EnglishChoiceLeavesTheStartSceneAndEndOnlyObjectsWaitForTheEnd()
    {
        // In the 00.00.God scene, a default LangSetter stores eng and loads 00.01.Language on the
        // first step.
        Host.OpenScene("00.00.God");
        Make("Lang", null, typeof(LangSetter));
        Host.Step();
        Assert.Equal("eng", PlayerPrefs.GetString("lang"));
        Assert.Equal("00.01.Language", Application.loadedLevelName);
        Assert.False(Make("Eng", null, typeof(IfLangChange)).activeSelf);
        // With ActivIfFinsih set and DeactivIfEng false, the object stays hidden until end is 1.
        Assert.False(Make("End", g => { g.GetComponent<IfLangChange>().ActivIfFinsih = true; g.GetComponent<IfLangChange>().DeactivIfEng = false; }, typeof(IfLangChange)).activeSelf);
        PlayerPrefs.SetString("end", "1");
        Assert.True(Make("End", g => { g.GetComponent<IfLangChange>().ActivIfFinsih = true; g.GetComponent<IfLangChange>().DeactivIfEng = false; }, typeof(IfLangChange)).activeSelf);
    }

    [Fact]
    public void StaticTextWrapsPersianAtItsLimitAndShowsEnglishAsWritten()
    {
        PlayerPrefs.SetString("lang", "fa");
        // The Persian entry wraps at 12 characters into more than two lines, each from 1 to 12
        // characters long.
        var fa = new TextClass { Text = "این یک متن بلند برای آزمودن شکستن خط است", LineLength = 12, IsPersian = true, TextEng = "Long text" };
        // In the English text, // becomes a line break, giving First and Episode on two lines at
        // 732.
        var en = new TextClass { Text = "Episode 1", TextEng = "First//Episode" };
        var t = Make("Texts", g => g.GetComponent<TextStatic>().Textt.AddRange(new[] { fa, en }), typeof(TextStatic)).GetComponent<TextStatic>();
        Host.Step();
        string[] lines = Screen()[0].Split('\n');
        Assert.True(lines.Length > 2);
        Assert.All(lines, l => Assert.InRange(l.Length, 1, 12));
        Assert.EndsWith("\uFEE6\uFBFE\uFE8D", lines[0]);
        Assert.Equal("Episode 1", Screen()[1]);

        PlayerPrefs.SetString("lang", "eng");
        Host.Step();
        Assert.Equal(new[] { "Long text", "First\nEpisode" }, Screen());
    }

    [Fact]
    public void NewUiTextShapesWithArabicFixer()
    {
        // With tashkeel off, the exact shaped output, digits included, is pinned on the first
        // step.
        GameObject g = Make("Ui", g => { var n = g.GetComponent<NewUiText>(); n.text = "سَلام 12"; n.tashkeel = false; }, typeof(UnityEngine.UI.Text), typeof(NewUiText));
        Host.Step();
        Assert.Equal("\u0661\u0662 \uFEE1\uFEFC\uFEB3", g.GetComponent<UnityEngine.UI.Text>().text);
    }
}
