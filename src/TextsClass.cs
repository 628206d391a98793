/*
 * Serializable data for one line of text: two strings, a first-person flag and three positions.
 */
using System;
using UnityEngine;

[Serializable]
public class TextsClass
{
    public string Text;

    public string TextEng;

    public bool IsItFirstPerson;

    public int FirstPersonPos;

    public int SecondPersonPos;

    public int CameraPos;

    public TextsClass()
    {
    }
}
