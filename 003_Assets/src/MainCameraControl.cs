/*
 * Scrolls the scene camera along its local x axis, either by mouse drag or by rolling toward a
 * target set through RollTo, and tilts Mountains by the camera position. The static _initialized
 * flag gives only the first instance a locked roll to StartX; later instances resume at the x kept
 * in static _lastX when the previous one was destroyed. During a drag _currentLocalX is the target
 * and _cameraPosition eases toward it each frame.
 */
using UnityEngine;
public class MainCameraControl : MonoBehaviour
{
    public static MainCameraControl Instance;
    const float _nearratio = 0.6666667f;
    static bool _initialized = false;

    public GameObject Root;
    public GameObject Earth;
    public GameObject Mountains;

    public tk2dCamera SceneCameraToolkit;
    public tk2dCamera UICameraToolkit;

    public float MinX;
    public float MaxX;
    public float StartX;

    bool _mouseIsDown;

    Vector3 _mousePosLocal;
    float _currentLocalX;
    float _nearAngle;
    float _targetLocalX;

    bool _targetTakeEffect = false;
    bool _targetEffectLocked = false;

    Vector3 _mouseDownPosWorld;
    Vector3 _mousePosWorld;

    Vector3 _cameraPosition;

    Ray _ray;

    RaycastHit _hit;

    static float _lastX;

    /// <summary>
    /// True while a roll is under way that clicks may not interrupt.
    /// </summary>
    public bool Locked
    {
        get { return _targetEffectLocked; }
    }

    void Awake()
    {
        if (!_initialized)
        {
            _targetTakeEffect = true;
            _initialized = true;
            _targetEffectLocked = true;
            _targetLocalX = StartX;
        }
        else
        {
            // A saved x of exactly 0 falls back to _targetLocalX.
            StartX = (_lastX != 0) ? _lastX : _targetLocalX;
            _currentLocalX = StartX;

            _targetTakeEffect = false;
            _targetEffectLocked = false;
        }

        _cameraPosition = Vector3.zero;
        _cameraPosition.x = StartX;
        SetCameraPos();
        Instance = this;
    }

    void OnDestroy()
    {
        _lastX = _currentLocalX;
        Instance = null;
    }

    void Update()
    {
        if (_targetTakeEffect)
        {
            if (Input.GetMouseButtonDown(0) && !_targetEffectLocked)
            {
                _targetTakeEffect = false;

                MouseDownHandler();

            }
            else
            {
                // In roll mode the camera snaps onto the target within 1 unit and accepts clicks
                // within 3; at 60 frames per second the lerp factor is about 0.067, so a gap of
                // 100 shrinks to about 93 in one frame.
                if (Mathf.Abs(_currentLocalX - _targetLocalX) <= 1.0f)
                {
                    _currentLocalX = _targetLocalX;
                    _targetTakeEffect = false;
                }

                if (Mathf.Abs(_currentLocalX - _targetLocalX) <= 3.0f)
                {
                    _targetEffectLocked = false;
                }
                _currentLocalX = Mathf.Lerp(_currentLocalX, _targetLocalX, Time.deltaTime * 4.0f);
                _cameraPosition.x = _currentLocalX;
                SetCameraPos();
            }
        }
        else
        {
            // While the tutorial manager reports a trigger, new presses and drag movement are
            // ignored, but a release still ends a drag.
            bool isTriggered = mySingleton<MyTutorialManager>.Instance.IsTriggering();
            if (Input.GetMouseButtonDown(0))
            {
                if (!isTriggered)
                {
                    MouseDownHandler();
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                MouseUpHandler();
            }
            else if (_mouseIsDown)
            {
                if (!isTriggered)
                {
                    MousePositionHandler();
                }
            }
            else
            {
                // With no drag, the camera keeps easing toward _currentLocalX and is held at MaxX
                // on the high side.
                if (Mathf.Abs(_currentLocalX - _cameraPosition.x) >= 1.0f)
                {
                    _cameraPosition.x = Mathf.Lerp(_cameraPosition.x, _currentLocalX, Time.deltaTime * 6.0f);
                    if (_cameraPosition.x < MinX)
                    {
                        _cameraPosition.x = 0.0f;
                        _currentLocalX = 0.0f;
                    }
                    else if (_cameraPosition.x > MaxX)
                    {
                        _cameraPosition.x = MaxX;
                        _currentLocalX = MaxX;
                    }

                  
                    SetCameraPos();
                }
                else
                {
                    _cameraPosition.x = _currentLocalX;
                    SetCameraPos();
                }
            }
        }
    }

    /// <summary>
    /// Clamps the target to MinX..MaxX and switches to roll mode; with locked set, clicks cannot
    /// cancel the roll until it is within 3 units.
    /// </summary>
    public void RollTo(float x, bool locked = false)  
    {
        _targetLocalX = x;

        if(_targetLocalX > MaxX)
        {
            _targetLocalX = MaxX;
        }
        else if(_targetLocalX < MinX)
        {
            _targetLocalX = MinX;
        }

        _targetTakeEffect = true;
        _targetEffectLocked = locked;
    }

    void MouseDownHandler()
    {
        // A press is ignored when the UI manager's current layer has open UI or when the pointer
        // hits a collider seen by the UI camera.
        if (_mouseIsDown) return;

        if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null && 
            mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.NumUI > 0)
        {
            return;
        }


        if (CheckColliding(Input.mousePosition, UICameraToolkit.ScreenCamera))
        {
            return;
        }

        _mouseIsDown = true;
        _currentLocalX = transform.localPosition.x;
        _mouseDownPosWorld = SceneCameraToolkit.ScreenCamera.ScreenToWorldPoint(Input.mousePosition);
        _mousePosLocal = Root.transform.InverseTransformPoint(_mouseDownPosWorld);
    }

    void MousePositionHandler()
    {
        if (!_mouseIsDown) return;

        _mousePosWorld = SceneCameraToolkit.ScreenCamera.ScreenToWorldPoint(Input.mousePosition);
        var mousePosLocal = Root.transform.InverseTransformPoint(_mousePosWorld);

        // Movement is reversed and doubled: a pointer moving from local x 100 to 90 adds 20 to the
        // target. Only the eased camera position is clamped here.
        _currentLocalX += (_mousePosLocal.x - mousePosLocal.x) * 2.0f;
        _mousePosLocal = mousePosLocal;

        _cameraPosition.x = Mathf.Lerp(_cameraPosition.x, _currentLocalX, Time.deltaTime * 10.0f);

        if (_cameraPosition.x > MaxX)
        {
            _cameraPosition.x = MaxX;
        }

        if (_cameraPosition.x < MinX)
        {
            _cameraPosition.x = MinX;
        }

      
        SetCameraPos();
    }

    void SetCameraPos()
    {
        transform.localPosition = _cameraPosition;

        // The tilt is sin((half range - x) / half range) times 5 degrees; with MinX 0 and MaxX
        // 1000, x 0 gives about 4.2, x 500 gives 0 and x 1000 about -4.2.
        Mountains.transform.localRotation = Quaternion.AngleAxis(Mathf.Sin(((MaxX - MinX) * 0.5f - _cameraPosition.x) / ((MaxX - MinX) * 0.5f)) * 5.0f, Vector3.forward);
    }

    void MouseUpHandler()
    {
        if (!_mouseIsDown) return;

        _mouseIsDown = false;
    }

    public bool Moved
    {
        get
        {
            bool moved = false;

            // Counts as moved once the pointer has gone more than 15 world units on x or y between
            // the press and the last drag sample.
            if (Mathf.Abs(_mouseDownPosWorld.x - _mousePosWorld.x) > 15.0f || Mathf.Abs(_mouseDownPosWorld.y - _mousePosWorld.y) > 15.0f)
            {
                moved = true;
            }

            return moved;
        }
    }

    bool CheckColliding(Vector2 position, Camera camera)
    {
        bool result = false;
        _ray = camera.ScreenPointToRay(position);
        // The ray spans the camera's clip range and tests only layers in its culling mask.
        if (Physics.Raycast(_ray, out _hit, (camera.farClipPlane - camera.nearClipPlane), camera.cullingMask))
        {
            result = true;
        }

        return result;
    }

}
