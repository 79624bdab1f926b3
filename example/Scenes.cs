/*
 * Builds the objects of each scene when Engine.LoadScene asks: index 0 gives the menu, any other
 * index the level. Fill gives every public GameObject, component or array field of a script new
 * objects made by Make, with array sizes from Lengths and extra components from Components, both
 * keyed "Type.field". Build then sets what the scripts expect ready: shown panels, positions, the
 * camera's follow settings and each level root's stunt children. LoadScene has just cleared the
 * object list, so everything made here joins the new scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// Builds the two scenes as the editor would: each public field of a script gets a fresh object
/// named after it, carrying the components the scripts look up. Art is blank.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A field with no entry here gets an empty array.
    /// </summary>
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        { "Menu.Panels", 6 }, { "Menu.Cars", 5 }, { "Menu.CarsPAnels", 5 }, { "Menu.Colours", 5 },
        { "Menu.BuyButton", 5 }, { "Menu.PerformancePAnels", 5 }, { "Menu.GamesLinksButtons", 4 }, { "Menu.button", 15 },
        { "Level_Loading.LEvels_Rings", 17 }, { "Level_Loading.Cars", 5 }, { "Level_Loading.Player_Positions", 14 },
        { "Level_Loading.Panels", 4 }, { "Level_Loading.checkpoints", 15 },
    };

    /// <summary>
    /// Added besides the field's own type; each Cars entry's Checking is then filled in turn.
    /// </summary>
    static readonly Dictionary<string, Type> Components = new Dictionary<string, Type>
    {
        { "Menu.sound", typeof(AudioSource) }, { "Menu.LoadingImage", typeof(Image) }, { "Menu.Colours", typeof(Renderer) },
        { "Level_Loading.GamePlay", typeof(AudioSource) }, { "Level_Loading.GamePlay1", typeof(AudioSource) },
        { "Level_Loading.GamePlay2", typeof(AudioSource) }, { "Level_Loading.Sterrringgggggggg", typeof(Image) },
        { "Level_Loading.MainCam", typeof(RCC_Camera) }, { "Level_Loading.Cars", typeof(Checking) },
    };

    /// <summary>Hidden until the code shows them; any other object starts shown.</summary>
    static readonly string[] Hidden = { "Cars", "GamesLinksButtons", "Lock", "NetworkError", "LEvels_Rings", "checkpoints", "Setting", "Instruction" };

    static readonly string[] LevelRoots = { "Level1new", "Level1", "Level2new", "Level2", "Level5new", "Level3", "Level4",
        "Level5", "Level6", "Level7", "Level8", "Level9", "Level10", "Level11", "Level12", "Level13", "Level14" };

    public static void Build(int index)
    {
        if (index == 0)
        {
            var menu = Fill(new GameObject("Menu").AddComponent<Menu>());
            // All 15 entries of button start not interactable.
            foreach (var levelButton in menu.button) levelButton.interactable = false;
            // The Image starts full at 1, so the fill is reset to empty.
            menu.LoadingImage.GetComponent<Image>().fillAmount = 0;
            new GameObject("Share").AddComponent<Share>();
            new GameObject("EventSystemChecker").AddComponent<EventSystemChecker>();
            var texture = new Texture2D(64, 64);
            var image = menu.PlayButtonOff.AddComponent<Image>();
            image.sprite = Sprite.Create(texture, new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
            // Adding a RectTransform replaces the object's Transform; the rect spans -32 to 32 on
            // each axis, so it is centred.
            menu.PlayButtonOff.AddComponent<RectTransform>().rect = new Rect(-32, -32, 64, 64);
            menu.PlayButtonOff.AddComponent<AlphaButtonClickMask>();
            return;
        }
        var level = Fill(new GameObject("Level_Loading").AddComponent<Level_Loading>());
        // Make hides every field whose name contains "panel", so the first panel is shown here.
        level.Panels[0].SetActive(true);
        level.player = level.Cars[0];
        for (int i = 0; i < level.Player_Positions.Length; i++)
        {
            // Position i stands at x = 100i with a yaw of 30i degrees: index 3 is at (300, 0, 0)
            // turned 90 degrees.
            level.Player_Positions[i].transform.position = new Vector3(100 * i, 0, 0);
            level.Player_Positions[i].transform.rotation = Quaternion.Euler(0, 30 * i, 0);
        }
        for (int i = 0; i < level.checkpoints.Length; i++)
            level.checkpoints[i].transform.position = new Vector3(100 * i, 10, 500);
        // SmoothFollow's settings are non-public fields, set by reflection as the inspector would,
        // so that it follows the first car.
        var follow = level.MainCam.AddComponent<SmoothFollow>();
        Serialize(follow, "target", level.Cars[0].transform);
        Serialize(follow, "rotationDamping", 3f);
        Serialize(follow, "heightDamping", 2f);
        foreach (var root in LevelRoots)
        {
            var stunts = Child(new GameObject(root).transform, "Stunts");
            foreach (var stack in new[] { "Drums", "Drums1" })
            {
                var drums = Child(stunts, stack);
                // Each stack gets four kinematic Drum children.
                for (int i = 0; i < 4; i++) Child(drums, "Drum").gameObject.AddComponent<Rigidbody>().isKinematic = true;
            }
            Child(stunts, "DumDum");
            Child(stunts, "DumDum1");
        }
    }

    static Transform Child(Transform parent, string name)
    {
        var child = new GameObject(name).transform;
        child.parent = parent;
        return child;
    }

    static void Serialize(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    static T Fill<T>(T script) where T : Component
    {
        // DeclaredOnly skips inherited fields; fields of any other type keep their values.
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            string key = script.GetType().Name + "." + f.Name;
            if (f.FieldType.IsArray)
            {
                int n;
                Lengths.TryGetValue(key, out n);
                var items = Array.CreateInstance(f.FieldType.GetElementType(), n);
                // Items are named like "Cars[2]" and share the field's key, so Hidden and
                // Components apply to each item.
                for (int i = 0; i < n; i++) items.SetValue(Make(f.FieldType.GetElementType(), f.Name + "[" + i + "]", key), i);
                f.SetValue(script, items);
            }
            else if (f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component)))
                f.SetValue(script, Make(f.FieldType, f.Name, key));
        }
        return script;
    }

    static object Make(Type type, string name, string key)
    {
        // Visibility goes by the part after the dot, case-insensitively for "panel":
        // "Menu.CarsPAnels" gives "carspanels", so it starts inactive.
        string field = key.Substring(key.IndexOf('.') + 1);
        var go = new GameObject(name);
        go.SetActive(!field.ToLower().Contains("panel") && !Hidden.Contains(field));
        Type component;
        if (Components.TryGetValue(key, out component))
        {
            var added = go.AddComponent(component);
            // A Checking's own fields are filled with keys of the form "Checking.field".
            if (added is Checking) Fill((Checking)added);
        }
        if (type == typeof(GameObject)) return go;
        // A Transform field gets the object's own transform, not a second one.
        return type == typeof(Transform) ? go.transform : go.AddComponent(type);
    }
}
