/*
 * Moves a sky cloud rightwards at a random speed from a random start inside the bounds. Once the
 * cloud passes the right edge, it wraps to the left edge with a new speed.
 */
using UnityEngine;

public class SceneSkyClounds : MonoBehaviour
{
    private Vector3 _position;
    private float _speed;

    public Vector2 BoundsX = new Vector2(-700, 700);
    public Vector2 BoundsY = new Vector2(50, 320);
    public Vector2 BoundsZ = new Vector2(-50, 0);
    public Vector2 BoundsSpeed = new Vector2(0.1f, 0.2f);

    private void Awake()
    {
        _position = new Vector3(Random.Range(BoundsX.x, BoundsX.y), Random.Range(BoundsY.x, BoundsY.y), Random.Range(BoundsZ.x, BoundsZ.y));
        transform.localPosition = _position;
        RandomSpeed();
    }

    private void RandomSpeed()
    {
        _speed = Random.Range(BoundsSpeed.x, BoundsSpeed.y);
    }

    private void FixedUpdate()
    {
        // Speed is added once per physics step, so at the default 0.02 s step the default speed of
        // 0.1–0.2 gives 5–10 units a second. Y and Z stay fixed after Awake.
        _position.x += _speed;
        transform.localPosition = _position;
        if (_position.x > BoundsX.y)
        {
            _position.x = BoundsX.x;
            RandomSpeed();
        }
    }
}
