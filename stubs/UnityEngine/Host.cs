// Stand-in for the Unity engine's player loop: the host (the start program or a test) builds the
// objects a scene would hold, then advances frames with Host.Step and sets input between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float until;
        internal bool done, invoke;
    }

    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
        static Component pressed;
        static string pendingScene;

        /// <summary>What each OnGUI pass of the last frame drew: labels, buttons, boxes and textures.</summary>
        public static readonly List<GUI.Drawn> Drawn = new List<GUI.Drawn>();
        /// <summary>Exceptions thrown by scripts (logged, as the engine does, and the frame goes on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Scenes in build order, for Application.LoadLevel(int).</summary>
        public static readonly List<string> BuildScenes = new List<string>();
        /// <summary>Called after a scene loads, with its name, so the host can build its objects.</summary>
        public static Action<string> SceneLoaded;

        /// <summary>Clears every object, setting and input: a fresh start of the player.</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); destroys.Clear(); touching.Clear(); Drawn.Clear(); Errors.Clear();
            BuildScenes.Clear(); SceneLoaded = null; pressed = null; pendingScene = null;
            Time.Reset(); Input.Reset(); Application.Reset(); AudioListener.volume = 1f;
            Screen.width = 800; Screen.height = 480;
        }

        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

        /// <summary>Advances one frame of dt seconds (scaled by Time.timeScale).</summary>
        public static void Step(float dt = 1f / 30f)
        {
            Time.Advance(dt);
            Input.BeginFrame();
            Drawn.Clear();
            ForEach(b => !b.started, b => { b.started = true; Send(b, "Start"); });
            Pointer();
            ForEach(b => b.started, b => Send(b, "Update"));
            Resume(c => c.wait == null || c.wait is WaitForSeconds && Time.time >= c.until || c.wait is Coroutine w && w.done);
            // Bodies move once per frame by velocity times deltaTime, with no gravity, collisions
            // or FixedUpdate messages, while Unity steps physics at a fixed timestep.
            foreach (Rigidbody2D r in objects.SelectMany(g => g.components.OfType<Rigidbody2D>()).Where(r => r.Running).ToList())
                r.transform.position += (Vector3)(r.velocity * Time.deltaTime);
            Triggers();
            ForEach(b => b.started, b => Send(b, "LateUpdate"));
            Visibility();
            // OnGUI runs once per frame here, while Unity calls it once per GUI event, such as
            // layout and repaint, so several times a frame.
            ForEach(b => b.started, b => { GUI.BeginPass(); Send(b, "OnGUI"); });
            Resume(c => c.wait is WaitForEndOfFrame);
            EndOfFrame();
            Input.EndFrame();
        }

        /// <summary>Advances frames for the given seconds.</summary>
        public static void Run(float seconds, float dt = 1f / 30f)
        {
            for (float t = 0; t < seconds; t += dt) Step(dt);
        }

        /// <summary>A tap at a screen point (pixels, origin bottom left): pressed one frame, released the next.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.SetMouseButton(0, true);
            Step();
            Input.SetMouseButton(0, false);
            Step();
        }

        /// <summary>A tap on the world point under Camera.main.</summary>
        public static void TapWorld(Vector2 world)
        {
            Vector3 s = Camera.main.WorldToScreenPoint(world);
            Tap(s.x, s.y);
        }

        /// <summary>A tap on the last-drawn GUI button whose text (or texture name) holds the given text.</summary>
        public static void Click(string text)
        {
            GUI.Drawn d = Drawn.LastOrDefault(x => x.Kind == "Button" && (x.Text ?? x.Image?.name ?? "").Contains(text));
            if (d == null) throw new InvalidOperationException("No button '" + text + "' on screen");
            Tap(d.Screen.center.x, Screen.height - d.Screen.center.y);
        }

        /// <summary>A key held for one frame, then released.</summary>
        public static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            Step();
            Input.SetKey(key, false);
            Step();
        }

        static void ForEach(Func<Behaviour, bool> when, Action<Behaviour> act)
        {
            foreach (GameObject g in objects.ToList())
                foreach (Component c in g.components.ToList())
                    if (c is Behaviour b && !b.destroyed && b.awoken && b.Running && when(b)) act(b);
        }

        internal static object Send(Component c, string message, object arg = null)
        {
            object r = Invoke(c, message, arg);
            // Any message returning an IEnumerator starts a coroutine here, while Unity does so
            // only for some messages, such as Start, and not for Update.
            if (r is IEnumerator e && c is MonoBehaviour m) return m.StartCoroutine(e);
            return r;
        }

        internal static object Invoke(Component c, string name, object arg)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (System.Type t = c.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
                methods[key] = m;
            }
            if (m == null) return null;
            try { return m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { Fail(e.InnerException); return null; }
        }

        static void Fail(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }

        internal static void Wake(Component c)
        {
            if (c.awoken || c.destroyed) return;
            c.awoken = true;
            Send(c, "Awake");
            if (c is Behaviour b && b.Running && !c.destroyed) Send(c, "OnEnable");
        }

        internal static void Activate(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.components.ToList())
                if (!c.awoken) Wake(c);
                else if (c is Behaviour b && b.Running) Send(c, "OnEnable");
            foreach (Transform t in g.transform.children.ToList()) Activate(t.gameObject);
        }

        internal static void Deactivate(GameObject g)
        {
            foreach (Component c in g.components.ToList())
            {
                if (c is Behaviour b && b.enabled && b.awoken) Send(c, "OnDisable");
                if (c is MonoBehaviour m) StopCoroutines(m);
            }
            foreach (Transform t in g.transform.children.ToList())
                if (t.gameObject.activeSelf) Deactivate(t.gameObject);
        }

        internal static GameObject OwnerOf(Object o) { return o as GameObject ?? (o as Component)?.gameObject; }

        internal static string PathOf(GameObject g)
        {
            return g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, bool invoke = false)
        {
            var c = new Coroutine { owner = owner, invoke = invoke };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, bool invokesOnly = false)
        {
            foreach (Coroutine c in coroutines) if (c.owner == (object)owner && (c.invoke || !invokesOnly)) c.done = true;
        }

        internal static IEnumerator Repeat(MonoBehaviour owner, string method, float time, float rate)
        {
            yield return new WaitForSeconds(time);
            do
            {
                Invoke(owner, method, null);
                if (rate >= 0) yield return new WaitForSeconds(rate);
            } while (rate >= 0);
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; break; }
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Fail(ex); c.done = true; break; }
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                // A yielded value other than null, WaitForSeconds, WaitForEndOfFrame or a
                // Coroutine is never resumed here, while Unity waits one frame for values such as
                // 0.
                c.wait = y;
                if (y is WaitForSeconds w) c.until = Time.time + w.seconds;
                return;
            }
        }

        static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine c in coroutines.ToList())
                if (!c.done && ready(c)) Advance(c);
            coroutines.RemoveAll(c => c.done);
        }

        internal static void ScheduleDestroy(Object o, float t)
        {
            destroys.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        static void EndOfFrame()
        {
            foreach (var d in destroys.ToList())
                if (d.Value <= Time.time) { destroys.Remove(d); DestroyNow(d.Key); }
            if (pendingScene != null) LoadNow();
        }

        static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                if (g.activeInHierarchy) Deactivate(g);
                foreach (Component c in g.components.ToList()) { if (c.awoken && !(c is Transform)) Send(c, "OnDestroy"); c.destroyed = true; }
                g.transform.SetParent(null, false);
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is Behaviour b && b.Running && b.awoken) Send(c, "OnDisable");
                if (c is MonoBehaviour m) StopCoroutines(m);
                if (c.awoken) Send(c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static void LoadScene(string name) { pendingScene = name; }

        /// <summary>Names the scene the host is building as the loaded one.</summary>
        public static void OpenScene(string name) { Application.loadedLevelName = name; }

        static void LoadNow()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject g in objects.ToList())
                if (g.transform.parent == null && !g.keep) DestroyNow(g);
            Application.loadedLevelName = name;
            Application.LoadedScenes.Add(name);
            SceneLoaded?.Invoke(name);
        }

        /// <summary>The topmost enabled 2D collider under a world point (a raycast at a point).</summary>
        internal static Collider2D ColliderAt(Vector2 p)
        {
            Collider2D best = null;
            foreach (GameObject g in objects.ToList())
                foreach (Component c in g.components)
                    if (c is Collider2D col && col.Running && !col.destroyed && col.OverlapPoint(p)
                        && (best == null || col.transform.position.z < best.transform.position.z)) best = col;
            return best;
        }

        static void Pointer()
        {
            Camera cam = Camera.main;
            if (Input.GetMouseButtonDown(0) && cam != null)
            {
                pressed = PointedAt(cam);
                // Pointer handlers are called straight on the pressed object here, with no
                // EventSystem or physics raycaster on the camera, both of which Unity needs.
                if (pressed != null) { Broadcast(pressed.gameObject, "OnMouseDown"); Handlers<EventSystems.IPointerDownHandler>(pressed, h => h.OnPointerDown(PointerData())); }
            }
            else if (Input.GetMouseButton(0) && pressed)
                Broadcast(pressed.gameObject, "OnMouseDrag");
            if (Input.GetMouseButtonUp(0) && pressed)
            {
                Component was = pressed;
                pressed = null;
                Broadcast(was.gameObject, "OnMouseUp");
                Handlers<EventSystems.IPointerUpHandler>(was, h => h.OnPointerUp(PointerData()));
                if (cam != null && PointedAt(cam) == was)
                {
                    Broadcast(was.gameObject, "OnMouseUpAsButton");
                    Handlers<EventSystems.IPointerClickHandler>(was, h => h.OnPointerClick(PointerData()));
                }
            }
        }

        /// <summary>The 2D collider under the pointer, else the first 3D one its ray meets.</summary>
        static Component PointedAt(Camera cam)
        {
            Collider2D c = ColliderAt(cam.ScreenToWorldPoint(Input.mousePosition));
            if (c != null) return c;
            Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.PositiveInfinity);
            return hit.collider;
        }

        static EventSystems.PointerEventData PointerData()
        {
            return new EventSystems.PointerEventData(null) { position = Input.mousePosition };
        }

        static void Handlers<T>(Component c, Action<T> act)
        {
            foreach (Component h in c.gameObject.components.ToList())
                if (h is T t && h is Behaviour b && b.Running)
                    try { act(t); } catch (Exception e) { Fail(e); }
        }

        static void Broadcast(GameObject g, string message, object arg = null)
        {
            foreach (Component c in g.components.ToList())
                if (c is MonoBehaviour b && b.Running) Send(c, message, arg);
        }

        static void Triggers()
        {
            var all = objects.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.Running && !c.destroyed).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if ((all[i].isTrigger || all[j].isTrigger) && all[i].gameObject != all[j].gameObject && all[i].Overlaps(all[j]))
                        now.Add((all[i], all[j]));
            foreach (var p in now)
            {
                string m = touching.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Broadcast(p.Item1.gameObject, m, p.Item2);
                Broadcast(p.Item2.gameObject, m, p.Item1);
            }
            foreach (var p in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (p.Item1) Broadcast(p.Item1.gameObject, "OnTriggerExit2D", p.Item2);
                if (p.Item2) Broadcast(p.Item2.gameObject, "OnTriggerExit2D", p.Item1);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Visibility()
        {
            Camera cam = Camera.main;
            foreach (Renderer r in objects.SelectMany(g => g.components.OfType<Renderer>()).ToList())
            {
                // Visibility is judged here from Camera.main and the object's position alone,
                // while Unity counts any camera, the scene view included, and the renderer's
                // bounds.
                bool seen = r.enabled && r.gameObject.activeInHierarchy && cam != null && cam.Sees(r.transform.position);
                if (seen == r.isVisible) continue;
                r.isVisible = seen;
                Broadcast(r.gameObject, seen ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }
    }
}
