// Stand-in for the DorbeVan ad banner service: it shows no ad, it only logs which banner the game
// asks for.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { TopCenter, TopLeft, BottomCenter, BottomRight, BOTTOM }

    public static void ShowAddBanner(TeldetixAdPostion position) => Debug.Log("Banner shown: " + position);

    public static void HideAddBanner() => Debug.Log("Banner hidden");
}
