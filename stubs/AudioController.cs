// Stand-in for the outside audio toolkit's AudioController: sounds played by id, one playing sound per
// id, with volume, delay, start time, parent and fade-out kept; no audio is heard. The host reads
// Played (every id in order) and IsPlaying(id).
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
    public class Sound
    {
        public string id;
        public float volume, delay, startTime, started, stopAt = float.PositiveInfinity;
        public Transform parent;
    }

    static readonly Dictionary<string, Sound> playing = new Dictionary<string, Sound>();
    public static readonly List<string> Played = new List<string>();

    public static void Reset() { playing.Clear(); Played.Clear(); }

    public static Sound Play(string audioID) { return Play(audioID, null, 1f, 0f, 0f); }
    public static Sound Play(string audioID, float volume, float delay, float startTime) { return Play(audioID, null, volume, delay, startTime); }
    public static Sound Play(string audioID, Transform parentObj, float volume, float delay, float startTime)
    {
        var s = new Sound { id = audioID, parent = parentObj, volume = volume, delay = delay, startTime = startTime, started = Time.time + delay };
        playing[audioID] = s;
        Played.Add(audioID);
        return s;
    }

    public static bool Stop(string audioID) { return Stop(audioID, 0f); }
    /// <summary>Fades the id's sound out over fadeOutLength seconds, then it stops.</summary>
    public static bool Stop(string audioID, float fadeOutLength)
    {
        if (!IsPlaying(audioID)) return false;
        playing[audioID].stopAt = Time.time + fadeOutLength;
        return true;
    }

    public static bool IsPlaying(string audioID)
    {
        return playing.TryGetValue(audioID, out Sound s) && Time.time >= s.started && Time.time < s.stopAt && ((object)s.parent == null || s.parent);
    }
}
