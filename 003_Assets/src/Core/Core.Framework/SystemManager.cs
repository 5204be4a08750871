/*
 * The base passes only two engine messages on. Each frame ProcessUpdate emits UpdateSignal, which
 * drives TaskQueue, and a loaded level emits LevelLoadedSignal with its index. The other Process*
 * methods are empty hooks for derived managers.
 */
using UnityEngine;
using Misc.Core.Signals;

namespace Misc.Core.Managers
{
    // Base of the game's system manager. Initialize() hooks the engine's loop: a hidden object kept across scenes whose
    // messages (Update, LateUpdate, OnLevelWasLoaded, ...) call the Process* methods of the current instance.
    public class SystemManager
    {
        /// <summary>
        /// Never assigned here; it must be set before Initialize adds LoopHook, since Unity runs
        /// the hook's Awake during AddComponent and that calls ProcessAwake on it.
        /// </summary>
        protected static SystemManager _instance;

        public static SystemManager Instance
        {
            get { return _instance; }
        }

        public ParamSignal UpdateSignal { get; private set; }

        public Signal<int> LevelLoadedSignal { get; private set; }

        public float DeltaTime
        {
            get { return Time.deltaTime; }
        }

        protected virtual void Initialize()
        {
            // The signals exist only after Initialize, so connecting to them earlier throws
            // NullReferenceException.
            UpdateSignal = new ParamSignal();
            LevelLoadedSignal = new Signal<int>();
            GameObject go = new GameObject("SystemManager");
            Object.DontDestroyOnLoad(go);
            go.AddComponent<LoopHook>();
        }

        public virtual void ProcessAwake() { }

        /// <summary>
        /// An override that does not call the base stops UpdateSignal, and every TaskQueue waiting
        /// on it stalls.
        /// </summary>
        public virtual void ProcessUpdate()
        {
            UpdateSignal.Emit();
        }

        public virtual void ProcessFixedUpdate() { }

        public virtual void ProcessLateUpdate() { }

        public virtual void ProcessLevelLoaded(int level_id)
        {
            LevelLoadedSignal.Emit(level_id);
        }

        public virtual void ProcessOnClick(Vector3 screen_position) { }

        public virtual void ProcessOnDrawGizmos() { }

        public virtual void ProcessDispose() { }

        private sealed class LoopHook : MonoBehaviour
        {
            void Awake()
            {
                _instance.ProcessAwake();
            }

            void Update()
            {
                _instance.ProcessUpdate();
                // The click is reported after the frame's update, on the frame the left mouse
                // button is released.
                if (Input.GetMouseButtonUp(0))
                {
                    _instance.ProcessOnClick(Input.mousePosition);
                }
            }

            void FixedUpdate()
            {
                _instance.ProcessFixedUpdate();
            }

            void LateUpdate()
            {
                _instance.ProcessLateUpdate();
            }

            void OnLevelWasLoaded(int level)
            {
                _instance.ProcessLevelLoaded(level);
            }

            void OnDrawGizmos()
            {
                _instance.ProcessOnDrawGizmos();
            }

            void OnApplicationQuit()
            {
                _instance.ProcessDispose();
            }
        }
    }
}
