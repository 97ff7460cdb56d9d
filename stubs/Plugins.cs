// Stand-ins for the plug-ins the scripts use: NGUI (UILabel, NGUITools) and the mesh exploder asset
// (MeshExploder). Nothing is drawn: the label keeps its text, and Explode has no mesh to break.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}

public class MeshExploder : MonoBehaviour
{
    public void Explode()
    {
    }
}
