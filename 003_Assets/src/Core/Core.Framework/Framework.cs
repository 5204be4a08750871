using UnityEngine;
using Misc.Core.Managers;
using Misc.Core.Loading;
using Misc.Core.Tasks;

namespace Misc.Core
{
    /// <summary>
    /// Core Framework
    /// 
    /// 框架
    /// </summary>
    public sealed class Framework
    {
        /// <summary>
        /// Framework object name
        /// 
        /// 框架对象名称
        /// </summary>
        /// <value>The framework object name.</value>
        public static string FrameworkObjectName = "MyFramework";

        /// <summary>
        /// Debug state
        /// 
        /// 调试模式标识
        /// </summary>
        public static bool DebugMode = false;

        /// <summary>
        /// The framework object parent.
        /// </summary>
        public static GameObject FrameworkObjectParent;

        /// <summary>
        /// Framework Unity Object
        /// 
        /// 框架的Unity主体对象  
        /// </summary>
        internal static GameObject FrameworkObject
        {
            get
            {
                // Unity's overloaded comparison treats a destroyed object as null, so the object
                // is looked up or rebuilt after destruction.
                if (null != _frameworkObject)
                {
                    return _frameworkObject;
                }

                // The leading "/" matches only a root-level object with this name.
                GameObject go = GameObject.Find("/" + FrameworkObjectName);
                if (null == go)
                {
                    go = new GameObject();
                    // FrameworkMonoBehaviour marks the object DontDestroyOnLoad, so these
                    // components survive scene loads.
                    go.AddComponent(typeof(FrameworkMonoBehaviour));
                    go.AddComponent(typeof(AudioSource));
                    go.AddComponent(typeof(StoreKitEventListener));
                    // Named so a later Find locates it instead of creating another.
                    go.name = FrameworkObjectName;

                    if (null != FrameworkObjectParent) {
                        go.transform.parent = FrameworkObjectParent.transform;
                    }
                }

                _frameworkObject = go;
                return go;
            }
        }

        /// <summary>
        /// Framework Unity Main Object
        /// 
        /// 框架MonoBehaviour所在的Unity主体对象
        /// </summary>
        private static GameObject _frameworkObject = null;

        /// <summary>
        /// Attach Unity Object to Framework Unity Object
        /// 
        /// 附加Unity对象到框架主体对象下面
        /// </summary>
        /// <param name="gameObject">Unity Object to be attached</param>
        public static void AttachGameObject(GameObject gameObject)
        {
            gameObject.transform.parent = FrameworkObject.transform;
        }

        /// <summary>
        /// Get a Unity Component from Framework Unity Main Object, create a new one if not exists
        /// 
        /// 从框架主体对象中取得指定的Unity组件，如果不存在则自动创建
        /// </summary>
        /// <typeparam name="T">Unity Component Type</typeparam>
        /// <param name="instantiateIfNotFound">If instantiate one when target is not found</param>
        /// <returns>Unity Component is founded or created</returns>
        public static T GetComponent<T>(bool instantiateIfNotFound) where T : Component
        {
            T result = FrameworkObject.GetComponent(typeof(T)) as T;
            // Returns null when the component is absent and instantiateIfNotFound is false.
            if (null == result && instantiateIfNotFound)
            {
                result = CreateComponent<T>(true);
            }
            return result;
        }

        /// <summary>
        /// Get a Unity Component from Framework Main Object, create a new one if not exists
        /// 
        /// 取得一个Unity组件，如果不存在则创建一个
        /// </summary>
        /// <typeparam name="T">Unity Component Type</typeparam>
        /// <param name="exclusive">Not used; an existing component is always returned.</param>
        /// <returns>Unity Component is founded or created</returns>
        public static T CreateComponent<T>(bool exclusive) where T : Component
        {
            T result = FrameworkObject.GetComponent<T>();

            if (null == result)
            {
                // Added only when none exists, so this never adds a second component of T.
                result = FrameworkObject.AddComponent(typeof(T)) as T;
            }

            return result;
        }

        public static void LoadLevel(int id)
        {
            // Managed systems are disposed before the scene switch in both load paths.
            SystemManager.Instance.ProcessDispose();
            Application.LoadLevel(id);

            _LoadingLevel = id;
        }

        public static void LoadLevelAsync(int sceneID, int transitionSceneID)
        {
            LoadLevelAsync(sceneID, transitionSceneID, null);
        }

        public static void LoadLevelAsync(int sceneID, int transitionSceneID, TaskQueue taskQueue, TaskQueue jumpQueue = null)
        {
            SystemManager.Instance.ProcessDispose();

            // The target scene id and task queues are stored before the transition scene is
            // loaded, so they are already set when it starts.
            LoadingInfo.current = new LoadingInfo(sceneID, transitionSceneID);
            LoadingInfo.current.Tasks = taskQueue;
            LoadingInfo.current.JumpTasks = jumpQueue;
            // LoadingLevel reports the target scene, not the transition scene.
            _LoadingLevel = sceneID;

            Application.LoadLevel(transitionSceneID);
        }

        public static int LoadingLevel
        {
            get
            {
                return _LoadingLevel;
            }
        }

        /// <summary>
        /// Stays 0 until the first LoadLevel or LoadLevelAsync call.
        /// </summary>
        private static int _LoadingLevel = 0;
    }


    /// <summary>
    /// Core Framework Unity Behaviour
    /// 
    /// 框架Unity行为类
    /// </summary>
    public sealed class FrameworkMonoBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Initialized status
        /// 
        /// 初始化状态
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// Awake of Unity
        /// </summary>
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        private void Awake()
        {
            if (!_initialized)
            {
                _initialized = true;

                DontDestroyOnLoad(gameObject);
            }
        }

        void Start()
        {
            // The report mode is set before the first onResume. Later pause and resume are
            // mirrored in OnApplicationPause.
            DCAgent.setReportMode(DCReportMode.DC_AFTER_LOGIN);
            DCAgent.onResume();
        }

        void OnApplicationPause(bool pauseStatus) {
            if (pauseStatus) {
                DCAgent.onPause();
            } else {
                DCAgent.onResume();
            }
        }
    }
}
