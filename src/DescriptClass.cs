/*
 * Serializable holder for two strings, itemDesc and itemDescEng, that can be edited in the
 * inspector.
 */
using System;
[Serializable]
public class DescriptClass
{
    public string itemDesc;
    public string itemDescEng;
    public DescriptClass()
    {
    }
}
