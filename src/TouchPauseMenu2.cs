using UnityEngine;
using System.Collections;

public partial class TouchPauseMenu
{
    public IEnumerator thePauseMenu()
    {
        yield break;
    }
}
