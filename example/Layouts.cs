// The host's scene layouts: what Unity's scene files hold for each scene the game opens. Engine
// scenes and art are not written: each behaviour's public fields get blank placeholder objects
// named after their fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Layouts
{
    /// <summary>
    /// How long each array field is: as long as the indices the scripts read.
    /// </summary>
    private static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        { "Bus", 3 }, { "Buses", 3 }, { "clips", 3 }, { "LevelStation", 10 }, { "InstructionPanels", 11 },
        { "LevelButtons", 11 }, { "LevelLockImage", 11 }
    };

    /// <summary>
    /// The open scene's clicks that go through a button ("NAME" or "NAME N"), with the button's
    /// object: a hidden or non-interactable button can't be clicked.
    /// </summary>
    public static readonly Dictionary<string, GameObject> Buttons = new Dictionary<string, GameObject>();

    public static void Register()
    {
        Add("Loading", Loading);
        Add("Garage", Garage);
        Add("Menu", Menu);
        Add("AdLoading", () => Make("AdLoading").AddComponent<AdLoading>());
        Add("Mountain", Mountain);
    }

    private static void Add(string name, Action layout)
    {
        Engine.AddScene(name, () =>
        {
            Buttons.Clear();
            layout();
        });
    }

    private static void Loading()
    {
        Fill(Make("Loading").AddComponent<Loading>(), "soundOn");
        var removeAds = Make("RemoveAdButton").AddComponent<RemoveAdButton>();
        Fill(removeAds);
        Buttons["onClick"] = removeAds.removeADSButton;
    }

    private static void Garage()
    {
        var garage = Make("GarageControl").AddComponent<GarageControl>();
        Fill(garage);
        Buttons["next"] = garage.nextBtn.gameObject;
    }

    private static void Menu()
    {
        var menu = Make("Menu").AddComponent<Menu>();
        Fill(menu, "EnvironmentSelection", "evening", "night");
        // Evening and night start locked; Menu unlocks them.
        menu.Eveningbtn.interactable = false;
        menu.NightBtn.interactable = false;
        Buttons["OnEnvirnmentSelected 2"] = menu.Eveningbtn.gameObject;
        Buttons["OnEnvirnmentSelected 3"] = menu.NightBtn.gameObject;
        // LevelButtons[i] chooses level i + 2: level 1's button is always open.
        for (int i = 0; i < menu.LevelButtons.Length; i++)
        {
            Buttons["OnLevelSelection " + (i + 2)] = menu.LevelButtons[i].gameObject;
        }
    }

    private static void Mountain()
    {
        var manager = Make("GameManagMtn").AddComponent<GameManagMtn>();
        var bus = Make("Bus", "Player");
        bus.AddComponent<Player>();
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<AudioSource>();
        bus.AddComponent<BoxCollider>();
        bus.AddComponent<RCCCarCameraConfig>();
        bus.AddComponent<RCCCarControllerV2>();
        manager.RccMainCamera = Make("RccMainCamera").AddComponent<RCCCarCamera>().gameObject;
        manager.RccCanvas = Make("RccCanvas").AddComponent<AudioSource>().gameObject;
        manager.tr = Make("Terrain").AddComponent<Terrain>();

        // The passengers are the riders whose meshes GameManagMtn hides at the drop-off.
        foreach (var name in new[] { "M1", "M2", "F1", "G1" })
        {
            var passenger = Make(name, "Passenger");
            passenger.AddComponent<MoveTowardsBus>();
            passenger.AddComponent<Animator>();
            passenger.AddComponent<BoxCollider>();
            passenger.AddComponent<SkinnedMeshRenderer>();
            typeof(GameManagMtn).GetField(name).SetValue(manager, passenger);
        }
        foreach (var name in new[] { "Male", "Male2", "Female", "GranMother", "DestinMale", "DestinMale2", "DestinFemale", "DestinGrandMother" })
        {
            var rider = Make(name);
            rider.AddComponent<MoveToStop>();
            rider.AddComponent<Animator>();
            rider.SetActive(false);
            typeof(GameManagMtn).GetField(name).SetValue(manager, rider);
        }
        Make("StartStop", "StartStop").AddComponent<BoxCollider>();
        Make("FinalStop", "FinalStop").AddComponent<BoxCollider>();
        Make("D1", "D1").AddComponent<Animator>();
        Make("D2", "D2").AddComponent<Animator>();
        Make("MainCamera", "MainCamera").AddComponent<Camera>();
        Make("StopCamera", "StopCamera").AddComponent<Camera>().enabled = false;
        Make("BusDoor", "BusDoor");
        Make("PassengerReturn", "PassengerReturn");
        var points = new[] { "L1Point", "L3Point", "L4Point", "L5Point", "L7Point", "L8Point", "L9Point", "L10Point", "L11Point" };
        for (int i = 0; i < points.Length; i++)
        {
            Make(points[i], points[i]).transform.position = new Vector3(100 * (i + 1), 0, 0);
        }
        Make("WaterDrop").AddComponent<WaterDrop>();
        Make("LvlSvnDest").AddComponent<LvlSvnDest>();
        Fill(Make("ParentTyre").AddComponent<ParentTyre>(), "SetParentTyre");
        Fill(manager, "Buses", "Level5Indicator");

        var timer = Make("TimeControl").AddComponent<TimeControl>();
        Fill(timer);
        var complete = Make("LevelComplete").AddComponent<LevelComplete>();
        // The result panels, the bus controls and the timer are the objects GameManagMtn has.
        complete.LevelCompltPnl = manager.Levelcomplete;
        complete.LevelfailedPnl = manager.LevelFailed;
        complete.GameControl = manager.BusControl;
        complete.TimeCOntrolScript = timer.gameObject;
        Fill(complete);
    }

    private static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    /// <summary>
    /// Gives each public field still empty a placeholder named after it. Placeholder objects start
    /// hidden but for those named in shown; components and their objects start shown.
    /// </summary>
    private static void Fill(MonoBehaviour behaviour, params string[] shown)
    {
        foreach (var field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType;
            if (field.GetValue(behaviour) != null || !typeof(Object).IsAssignableFrom(type.IsArray ? type.GetElementType() : type))
            {
                continue;
            }
            if (type.IsArray)
            {
                Lengths.TryGetValue(field.Name, out int length);
                var array = Array.CreateInstance(type.GetElementType(), length);
                for (int i = 0; i < length; i++)
                {
                    array.SetValue(Placeholder(type.GetElementType(), field.Name + "[" + i + "]", shown.Contains(field.Name)), i);
                }
                field.SetValue(behaviour, array);
            }
            else
            {
                field.SetValue(behaviour, Placeholder(type, field.Name, shown.Contains(field.Name)));
            }
        }
    }

    private static object Placeholder(Type type, string name, bool shown)
    {
        if (type == typeof(GameObject))
        {
            var placeholder = new GameObject(name);
            placeholder.SetActive(shown);
            return placeholder;
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            return new GameObject(name).AddComponent(type);
        }
        var asset = (Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
