// The engine's part: registers the scenes and the Resources prefabs, starts in MenuScene and turns
// each typed command into input, engine messages and frames (the commands are listed in README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Arena
{
    public static class Host
    {
        /// <summary>
        /// Numbers in commands parse with the invariant culture, so 0.5 reads the same whatever the
        /// system locale.
        /// </summary>
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Prefabs are registered before MenuScene loads, and GameScene.Build later loads the
        /// Hero1..Hero9 resources, so they must be in place first.
        /// </summary>
        public static void Start()
        {
            Runtime.Reset();
            Runtime.RegisterScene("MenuScene", MenuScene.Build);
            Runtime.RegisterScene("GameScene", GameScene.Build);
            Prefabs.Register();
            Runtime.LoadSceneNow("MenuScene");
        }

        /// <summary>Active objects first, then inactive ones, of the loaded scene.</summary>
        public static GameObject Find(string name) =>
            GameObject.Find(name) ?? Runtime.SceneObjects.FirstOrDefault(go => go.name == name);

        /// <summary>
        /// A word that is not a number throws FormatException, which Run catches and prints with
        /// the line.
        /// </summary>
        static float Number(string word) => float.Parse(word, Inv);

        public static void Frames(int count, float dt = 0.1f)
        {
            // Stops early once a quit is requested; the step size defaults to 0.1.
            for (int i = 0; i < count && !Runtime.QuitRequested; i++) Runtime.Frame(dt);
        }

        public static void Run(string line)
        {
            // Words split on spaces with empty ones dropped, so a blank line does nothing; a
            // command missing a word, such as mouse 3, throws IndexOutOfRangeException and is
            // reported, while exception types not listed below pass on to the caller.
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            try
            {
                Execute(words, line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Runtime.Print("? " + line + ": " + e.Message);
            }
        }

        static void Execute(string[] w, string line)
        {
            // The object named by the second word is looked up for every command, though only the
            // second switch uses it.
            GameObject target = w.Length > 1 ? Find(w[1]) : null;
            switch (w[0])
            {
                // Commands in this switch need no object and return; anything else falls through
                // to the object check below.
                case "scene":
                    Runtime.LoadSceneNow(w[1]);
                    return;
                case "frames":
                    Frames(int.Parse(w[1], Inv), w.Length > 2 ? Number(w[2]) : 0.1f);
                    return;
                case "mouse":
                    Runtime.SetMouse(Number(w[1]), Number(w[2]));
                    return;
                case "tap":
                    Runtime.SetMouse(Number(w[1]), Number(w[2]));
                    Runtime.PressFire();
                    // tap also presses fire and runs one frame, while mouse only moves the
                    // pointer.
                    Frames(1);
                    return;
                case "key":
                    Runtime.PressKey(w[1]);
                    Frames(1);
                    return;
                case "prefs":
                    foreach (var pair in PlayerPrefs.All) Runtime.Print(pair.Key + " = " + pair.Value);
                    return;
                case "quit":
                    Runtime.QuitRequested = true;
                    return;
                case "join":
                    // Expects player, hero number, team id, x and y, for example join Bot 3 1001 0
                    // -45.
                    Join(w[1], w[2], int.Parse(w[3], Inv), Number(w[4]), Number(w[5]));
                    return;
            }
            if (target == null)
            {
                Runtime.Print("? no object named " + (w.Length > 1 ? w[1] : "") + " (command " + w[0] + ")");
                return;
            }
            switch (w[0])
            {
                // If another object takes the click, the covered target is reported and that other
                // object is still clicked; only click runs a frame afterwards, press and release
                // do not.
                case "click":
                    GameObject hit = Clicked(target);
                    if (hit == null) return;
                    hit.SendMessage("OnMouseDown");
                    hit.SendMessage("OnMouseUp");
                    Frames(1);
                    break;
                case "press":
                    Clicked(target)?.SendMessage("OnMouseDown");
                    break;
                case "release":
                    Clicked(target)?.SendMessage("OnMouseUp");
                    break;
                case "type":
                    // Takes the rest of the line after the object name with inner spaces kept: for
                    // type NameInput Bob  Smith the name is found at 5, after the first space, and
                    // the text starts at 5 + 9 + 1 = 15, giving Bob  Smith; with no third word the
                    // field is emptied.
                    string text = w.Length > 2 ? line.Substring(line.IndexOf(w[1], line.IndexOf(' ')) + w[1].Length + 1) : "";
                    target.GetComponent<InputField>().text = text;
                    break;
                case "show":
                    Runtime.Print(Describe(target));
                    break;
                case "send":
                    // At most one argument is sent, typed by Argument.
                    target.SendMessage(w[2], w.Length > 3 ? Argument(w[3]) : null);
                    break;
                case "enable":
                    target.SetActive(true);
                    break;
                case "disable":
                    target.SetActive(false);
                    break;
                case "rpc":
                    PhotonView view = target.GetComponent<PhotonView>();
                    // Otherwise the arguments are read again from the whole line so quoted words
                    // keep their spaces, the command, object and method words are skipped, and the
                    // rest go as strings; the sender is the view's owner or, when it has none, the
                    // local player.
                    if (view == null) Runtime.Print("? " + w[1] + " has no PhotonView");
                    else view.ReceiveText(w[2], Arguments(line).Skip(3).ToArray(), view.owner ?? PhotonNetwork.player);
                    break;
                default:
                    Runtime.Print("? unknown command " + w[0]);
                    break;
            }
        }

        /// <summary>What a click on target reaches, as the engine picks it; null when nothing.</summary>
        static GameObject Clicked(GameObject target)
        {
            GameObject hit = Runtime.PointedAt(target);
            // The checks run in order: a hidden target is reported first, then one that takes no
            // click, then one covered by another; hit is returned in every case.
            if (!target.activeInHierarchy) Runtime.Print("? " + target.name + " is not shown");
            else if (hit == null) Runtime.Print("? " + target.name + " takes no click");
            else if (hit != target) Runtime.Print("? " + target.name + " is behind " + hit.name);
            return hit;
        }

        /// <summary>The words of a line; a word in double quotes may hold spaces.</summary>
        static string[] Arguments(string line) =>
            Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();

        static object Argument(string word)
        {
            // Int is tried before float, so 3 arrives as an int and 3.5 as a float; anything else
            // stays a string.
            if (int.TryParse(word, NumberStyles.Integer, Inv, out int i)) return i;
            if (float.TryParse(word, NumberStyles.Float, Inv, out float f)) return f;
            return word;
        }

        /// <summary>A remote player joins the room and its hero appears at x, y on the team teamId says.</summary>
        static void Join(string player, string hero, int teamId, float x, float y)
        {
            PhotonPlayer joined = PhotonNetwork.AddRemotePlayer(player);
            // Team ids of 1000 and above go to red and the rest to blue, matching the team
            // numbering in GameScene's bases.
            joined.SetTeam(teamId >= 1000 ? PunTeams.Team.red : PunTeams.Team.blue);
            GameObject made = PhotonNetwork.InstantiateFor(joined, "Hero" + hero, new Vector3(x, y, 0), Quaternion.identity);
            if (made == null) return;
            // Renaming the hero to the player's name lets later commands find it by that name;
            // when nothing is made, no team id is sent.
            made.name = player;
            made.GetComponent<PhotonView>().Receive("SetTeamID", new object[] { teamId }, joined);
        }

        public static string Describe(GameObject go)
        {
            Transform t = go.transform;
            // For a turn about z alone the quaternion holds sine and cosine of half the angle, so
            // doubling atan2 recovers it; the next line folds it into 0 to 360, turning -90 into
            // 270.
            float z = (float)(2 * Math.Atan2(t.rotation.z, t.rotation.w) * 180 / Math.PI);
            z = ((z % 360) + 360) % 360;
            string state = go.name + ": active " + (go.activeInHierarchy ? "yes" : "no")
                + ", position " + t.position + ", rotation " + z.ToString("0.#", Inv) + ", scale " + t.localScale;
            Text label = go.GetComponent<Text>();
            // Line breaks in a label print as a bar so the description stays on one line.
            if (label != null) state += ", text \"" + (label.text ?? "").Replace("\n", " | ") + "\"";
            InputField field = go.GetComponent<InputField>();
            if (field != null) state += ", field \"" + field.text + "\"";
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null) state += ", sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name) + (sprite.enabled ? "" : " (hidden)") + ", colour " + sprite.color;
            if (label != null) state += ", colour " + label.color;
            Image image = go.GetComponent<Image>();
            if (image != null) state += ", fill " + image.fillAmount.ToString("0.##", Inv);
            return state;
        }
    }
}
