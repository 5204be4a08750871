/*
 * Drifts the color-correction effect's selective source color toward a randomly chosen palette
 * entry, and picks the next entry once every channel is within 0.01 of the target. Because the
 * target starts as white, the first pick waits until the effect color has reached white.
 */
using UnityEngine;

public class SceneColorUpdate : MonoBehaviour
{
    public Color[] Colors;
    public ColorCorrectionCurves Correction;

    private Color _currentColor = Color.white;
    private int _index = -1;

    void Update()
    {
        if(
            Mathf.Abs(_currentColor.a - Correction.selectiveFromColor.a) <= 0.01f &&
            Mathf.Abs(_currentColor.b - Correction.selectiveFromColor.b ) <= 0.01f &&
            Mathf.Abs(_currentColor.r - Correction.selectiveFromColor.r ) <= 0.01f &&
            Mathf.Abs(_currentColor.g - Correction.selectiveFromColor.g ) <= 0.01f )
        {
            int index = _index;
            // The loop forbids repeating the last index unless Colors has one entry. The initial
            // _index of -1 forces at least one pick.
            while(index == _index && (Colors.Length > 1 || _index < 0))
            {
                index = Random.Range(0, Colors.Length);
            }
            _index = index;
            _currentColor = Colors[_index];
        }

        Correction.selectiveFromColor = Color.Lerp(Correction.selectiveFromColor, _currentColor, Time.deltaTime * 1f);
    }
}
