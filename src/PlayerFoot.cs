using UnityEngine;

/// <summary>The player's footsteps.</summary>
[System.Serializable]
public class PlayerFoot : MonoBehaviour
{
    public string AudioWalk = "walk";
    public string AudioRun = "run";
    /// <summary>True while the player runs (PointGo2 sets it).</summary>
    public bool Run;
    private string playing;

    /// <summary>While PointGo2 walks the player, the walk or run sound plays on the player, and stops when it stops.</summary>
    public void Update()
    {
        PointGo2 walker = GetComponent<PointGo2>();
        string step = walker && walker.AnimBool ? (Run ? AudioRun : AudioWalk) : null;
        if (step == playing) return;
        if (playing != null) AudioController.Stop(playing);
        if (step != null) AudioController.Play(step, transform, 1, 0, 0);
        playing = step;
    }
}
