/*
 * After TimeToGoNextLevel seconds from start, loads a scene by name: DemoScene when Demo is set,
 * otherwise LevelToGo.
 */
using System;
using System.Collections;
using UnityEngine;
using Application = UnityEngine.Application;
[Serializable]
public class NextLevelAfterTime : MonoBehaviour
{
    public float TimeToGoNextLevel;
    public string LevelToGo;
    public bool Demo;
    public string DemoScene;
    public NextLevelAfterTime()
    {
    }
    public virtual IEnumerator Start()
    {
        if (!Demo)
        {
            yield return new WaitForSeconds(TimeToGoNextLevel);
            Application.LoadLevel(LevelToGo);
        }
        if (Demo)
        {
            yield return new WaitForSeconds(TimeToGoNextLevel);
            Application.LoadLevel(DemoScene);
        }
    }
    public virtual void Main()
    {
    }
}
