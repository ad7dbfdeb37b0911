// Stand-in for the Unity player's own loop (not a Unity API): the one static world of objects, the
// messages sent to behaviours, frames of game time, scene loads, and the host-facing part that
// example/ and tests/ use to register scenes, run time, tap, press back and clear everything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace StandIn
{
    public static class Engine
    {
        /// <summary>
        /// Every frame moves game time on by exactly one thirtieth of a second, unlike Unity, where
        /// frame length follows the real frame rate; Run(0.5f), for example, runs 15 frames.
        /// </summary>
        public const int FramesPerSecond = 30;
        internal static float FrameLength { get { return 1f / FramesPerSecond; } }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<UnityEngine.Object> toDestroy = new List<UnityEngine.Object>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string sceneToLoad;
        static AsyncOperation sceneLoad;
        static int frame, backFrame = -1;

        internal static bool building;
        internal static string activeSceneName = "";
        public static bool quitRequested;
        public static readonly List<string> log = new List<string>();

        static double time { get { return frame / (double)FramesPerSecond; } }
        internal static bool IsBackFrame { get { return frame == backFrame; } }

        // ---------- host-facing part

        public static void RegisterScene(string sceneName, Action build) { sceneBuilders[sceneName] = build; }

        public static void LoadScene(string sceneName) { sceneToLoad = sceneName; LoadRequestedScene(); }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * FramesPerSecond);
            for (int i = 0; i < frames && !quitRequested; i++) Frame();
        }

        public static void PressBack() { backFrame = frame + 1; }

        /// <summary>The first live GameObject of that name, in creation order.</summary>
        public static GameObject Find(string objectName)
        {
            foreach (GameObject go in objects) if (go.name == objectName) return go;
            return null;
        }

        /// <summary>Taps the first object of that name that a tap reaches now; false if none.</summary>
        public static bool Tap(string objectName)
        {
            // A tap picks its object by name and reaches it when it is active and under no
            // CanvasGroup with blocksRaycasts off; unlike Unity's event system, no screen position
            // or covering object plays a part, and no pointer-up is sent.
            GameObject target = null;
            foreach (GameObject go in objects) if (go.name == objectName && IsReachable(go)) { target = go; break; }
            if (target == null) return false;
            PointerEventData data = new PointerEventData();
            foreach (Component c in target.components.ToArray())
                if (c is IPointerDownHandler down && Listens(c)) Try(() => down.OnPointerDown(data));
            foreach (Component c in target.components.ToArray())
                if (c is IPointerClickHandler click && Listens(c)) Try(() => click.OnPointerClick(data));
            Button button = target.GetComponent<Button>();
            if (button != null && button.isActiveAndEnabled && button.IsInteractable()) button.onClick.Invoke();
            return true;
        }

        /// <summary>The names of the objects a tap reaches now and that answer it: an interactable
        /// button, or pointer handlers on an object with no button.</summary>
        public static List<string> Tappable()
        {
            List<string> names = new List<string>();
            foreach (GameObject go in objects)
            {
                if (!IsReachable(go)) continue;
                Button button = go.GetComponent<Button>();
                bool answers = button != null && button.isActiveAndEnabled && button.IsInteractable();
                if (button == null)
                    foreach (Component c in go.components)
                        answers |= (c is IPointerDownHandler || c is IPointerClickHandler) && Listens(c);
                if (answers && !names.Contains(go.name)) names.Add(go.name);
            }
            return names;
        }

        /// <summary>Every active, enabled Text with no CanvasGroup of alpha 0 above it.</summary>
        public static List<Text> VisibleTexts()
        {
            List<Text> texts = new List<Text>();
            foreach (Component c in components)
                if (c is Text text && text.isActiveAndEnabled && !Groups(text.gameObject).Exists(g => g.alpha == 0f)) texts.Add(text);
            return texts;
        }

        /// <summary>Destroys everything and forgets the world: for a fresh start between tests.</summary>
        public static void Clear()
        {
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Destroy(go);
            DestroyPending();
            coroutines.Clear();
            invokes.Clear();
            sceneToLoad = null;
            sceneLoad = null;
            frame = 0;
            backFrame = -1;
            quitRequested = false;
            activeSceneName = "";
            log.Clear();
            PlayerPrefs.Forget();
            LeanTween.cancelAll();
            UnityEngine.Advertisements.Advertisement.TestSetReady(true);
            UnityEngine.Purchasing.UnityPurchasing.TestSetPaying(false);
            ChartboostSDK.Chartboost.Forget();
            StartApp.StartAppWrapper.Forget();
        }

        // ---------- the frame

        static void Frame()
        {
            frame++;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && !b.started && b.isActiveAndEnabled) { b.started = true; Send(b, "Start"); }
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && b.started && b.isActiveAndEnabled) Send(b, "Update");
            foreach (Coroutine routine in coroutines.ToArray())
                if (!routine.finished && IsDue(routine)) Step(routine);
            coroutines.RemoveAll(r => r.finished);
            foreach (var call in invokes.ToArray())
            {
                if (call.due > time + 1e-9) continue;
                invokes.Remove(call);
                if (call.owner == null) continue;
                MethodInfo method = FindMethod(call.owner.GetType(), call.method);
                if (method == null) Debug.LogError("Trying to Invoke method: " + call.owner.GetType().Name + "." + call.method + " couldn't be called.");
                else Try(() => method.Invoke(call.owner, null));
            }
            DestroyPending();
            // A requested scene is built whole at the end of the same frame, and its
            // AsyncOperation is done before the next one, whereas in Unity an asynchronous load
            // can take several frames.
            if (sceneToLoad != null) LoadRequestedScene();
        }

        static void LoadRequestedScene()
        {
            string sceneName = sceneToLoad;
            AsyncOperation operation = sceneLoad;
            sceneToLoad = null;
            sceneLoad = null;
            if (!sceneBuilders.TryGetValue(sceneName, out Action build))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && !go.keptOnLoad) Destroy(go);
            DestroyPending();
            activeSceneName = sceneName;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (Component c in components.ToArray())
                if (c is Behaviour b && !b.awoken && !b.isDestroyed && b.gameObject.activeInHierarchy) Wake(b);
            DestroyPending();
            if (operation != null) operation.isDone = true;
        }

        internal static AsyncOperation RequestScene(string sceneName)
        {
            sceneToLoad = sceneName;
            return sceneLoad = new AsyncOperation();
        }

        // ---------- objects

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void Attach(GameObject go, Component component)
        {
            component.gameObject = go;
            go.components.Add(component);
            components.Add(component);
            if (component is Behaviour b && !building && go.activeInHierarchy) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            b.awoken = true;
            Send(b, "Awake");
            if (b.isActiveAndEnabled) Send(b, "OnEnable");
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.active == value) return;
            List<(Behaviour b, bool was)> affected = new List<(Behaviour, bool)>();
            CollectBehaviours(go, affected);
            go.active = value;
            if (building) return;
            foreach (var (b, was) in affected)
            {
                bool now = b.gameObject.activeInHierarchy;
                if (b.isDestroyed || was == now) continue;
                if (now && !b.awoken) Wake(b);
                else if (now && b.enabled) Send(b, "OnEnable");
                else if (!now && b.enabled && b.awoken) Send(b, "OnDisable");
            }
            if (!value) StopCoroutinesOfInactive();
        }

        static void CollectBehaviours(GameObject go, List<(Behaviour, bool)> into)
        {
            foreach (Component c in go.components) if (c is Behaviour b) into.Add((b, go.activeInHierarchy));
            foreach (Transform child in go.transform.children) CollectBehaviours(child.gameObject, into);
        }

        internal static T FindObjectOfType<T>() where T : UnityEngine.Object
        {
            foreach (Component c in components)
                if (c is T found && !c.isDestroyed && c.gameObject.activeInHierarchy) return found;
            return null;
        }

        internal static void DontDestroyOnLoad(UnityEngine.Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.keptOnLoad = true;
        }

        // Destroy happens at the end of the current frame.
        internal static void Destroy(UnityEngine.Object obj)
        {
            if (obj != null && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyPending()
        {
            while (toDestroy.Count > 0)
            {
                UnityEngine.Object obj = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (obj.isDestroyed) continue;
                if (obj is GameObject go) DestroyNow(go);
                else if (obj is Component c) DestroyNow(c);
            }
            coroutines.RemoveAll(r => r.owner.isDestroyed);
        }

        static void DestroyNow(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            go.transform.SetParent(null);
            go.transform.isDestroyed = true;
            components.Remove(go.transform);
            go.isDestroyed = true;
            objects.Remove(go);
        }

        static void DestroyNow(Component c)
        {
            // Only OnDisable is sent: this stub never sends OnDestroy, unlike Unity, which calls
            // OnDestroy on a destroyed script whose Awake has run.
            if (c is Behaviour b && b.awoken && b.isActiveAndEnabled) Send(b, "OnDisable");
            c.isDestroyed = true;
            c.gameObject.components.Remove(c);
            components.Remove(c);
        }

        static bool Listens(Component c) { return !(c is Behaviour b) || b.isActiveAndEnabled; }

        static bool IsReachable(GameObject go)
        {
            return go.activeInHierarchy && !Groups(go).Exists(g => !g.blocksRaycasts);
        }

        /// <summary>The CanvasGroups on the object and above it.</summary>
        internal static List<CanvasGroup> Groups(GameObject go)
        {
            List<CanvasGroup> groups = new List<CanvasGroup>();
            for (Transform t = go.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components) if (c is CanvasGroup g) groups.Add(g);
            return groups;
        }

        // ---------- messages, coroutines, Invoke

        static MethodInfo FindMethod(Type type, string methodName)
        {
            if (messages.TryGetValue((type, methodName), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return messages[(type, methodName)] = found;
        }

        /// <summary>Sends a message such as Awake or Update, if the behaviour has it.</summary>
        internal static void Send(Behaviour b, string message)
        {
            MethodInfo method = FindMethod(b.GetType(), message);
            if (method != null) Try(() => method.Invoke(b, null));
        }

        // As in Unity, an exception in a script is logged and the game goes on.
        internal static void Try(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine routine = new Coroutine { owner = owner, body = body };
            coroutines.Add(routine);
            Step(routine);
            return routine;
        }

        static bool IsDue(Coroutine routine)
        {
            if (routine.waitingFor is WaitForSeconds) return time + 1e-9 >= routine.resumeAt;
            if (routine.waitingFor is AsyncOperation operation) return operation.isDone;
            // Any other yielded value, null or a Coroutine alike, resumes on the next frame,
            // unlike Unity, where yielding a Coroutine waits until that coroutine has finished.
            return frame > routine.yieldedAtFrame;
        }

        static void Step(Coroutine routine)
        {
            bool more = false;
            Try(() => more = routine.body.MoveNext());
            if (!more) { routine.finished = true; return; }
            routine.waitingFor = routine.body.Current;
            routine.yieldedAtFrame = frame;
            if (routine.waitingFor is WaitForSeconds wait) routine.resumeAt = time + wait.seconds;
        }

        static void StopCoroutinesOfInactive()
        {
            foreach (Coroutine routine in coroutines)
                if (!routine.owner.gameObject.activeInHierarchy) routine.finished = true;
            coroutines.RemoveAll(r => r.finished);
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float delay)
        {
            invokes.Add((owner, methodName, time + delay));
        }

        internal static void Write(string line, bool error)
        {
            log.Add(line);
            if (error) Console.Error.WriteLine(line);
            else Console.WriteLine(line);
        }
    }
}
