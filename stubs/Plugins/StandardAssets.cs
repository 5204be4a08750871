// Stand-in for the Unity Standard Assets image effect ColorCorrectionCurves: its colour is plain state.
using UnityEngine;

public class ColorCorrectionCurves : MonoBehaviour
{
    public Color selectiveFromColor = Color.white;
}
