using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void SaveSystemNamesTheSceneTheMenuResumes()
    {
        Host.OpenScene("Episode02-01");
        Make("Save", null, typeof(SaveSystem));
        Host.Step();
        Assert.Equal("Episode02-01", PlayerPrefs.GetString("GameLevel"));
    }
}
