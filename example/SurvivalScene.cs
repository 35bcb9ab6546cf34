// The engine's part: builds the scene the scripts expect, as Unity loads it, and plays it from typed lines.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Survival.Management;
using Survival.Player;

/// <summary>
/// Holds the built scene's handles: the constructor fills them, Play drives frames through the
/// static Input and Engine state, and Show reads them back.
/// </summary>
public class SurvivalScene {

    public GameObject Player;
    public PlayerInventory Inventory;
    public InventoryUI InventoryUI;
    public Transform CameraRig;
    public Animation ToolTipsPanel;
    public List<ItemPickup> Pickups = new List<ItemPickup>();
    Image m_ToolTipIcon;
    Text m_ToolTipContent;

    public SurvivalScene() {
        // Empties Engine.Scene, the once-only Awake and Start sets and the clock, so an earlier
        // scene's objects get no more frames.
        Engine.Clear();
        // Box makes the collider twice as tall as the centre is deep, so centre -0.5 gives a slab
        // from -1 to 0 with its top at 0.
        Box(new GameObject("Ground"), new Vector3(0, -0.5f, 0), 100);

        GameObject ui = new GameObject("UI");
        InventoryUI = ui.AddComponent<InventoryUI>();
        // Nine slots a row, going down, so slot 10 sits at (1, -1); slots 32 to 35 are armour.
        for(int i = 0; i < 36; i++) {
            InventorySlot slot = Child(ui, new Vector3(i % 9, -i / 9, 0)).AddComponent<InventorySlot>();
            slot.SlotType = i < 32 ? InventorySlot.SLOTTYPE.DEFAULT : InventorySlot.SLOTTYPE.ARMOUR;
            InventoryUI.Slots.Add(slot);
        }
        GameObject panel = Child(ui, new Vector3());
        ToolTipsPanel = panel.AddComponent<Animation>();
        m_ToolTipIcon = panel.AddComponent<Image>();
        m_ToolTipContent = panel.AddComponent<Text>();
        UIManager manager = ui.AddComponent<UIManager>();
        // The names must match UIManager's private fields, or GetField returns null and SetValue
        // throws.
        Serialize(manager, "ToolTipsSprite", m_ToolTipIcon);
        Serialize(manager, "ToolTipsContent", m_ToolTipContent);
        Serialize(manager, "ToolTipsParent", panel);

        Player = new GameObject("Player");
        Player.AddComponent<PhotonView>();
        Player.AddComponent<Rigidbody>();
        // Centre 0.4 and height 0.8 put the player's feet at its own origin, so it rests at y 0 on
        // the ground.
        Box(Player, new Vector3(0, 0.4f, 0), 0.5f);
        Player.AddComponent<PlayerBase>();
        Player.AddComponent<PlayerState>();
        Player.AddComponent<PlayerShoot>().CurrentWeapon = new Weapon { name = "Pistol", StackSize = 1, MaxStackSize = 1 };
        Player.AddComponent<PlayerConfiguration>();
        Inventory = Player.AddComponent<PlayerInventory>();
        Serialize(Inventory, "DropPoint", Child(Player, new Vector3(0, 0.5f, 0.8f)));
        CameraRig = Child(Player, new Vector3(0, 0.6f, 0)).transform;
        CameraRig.gameObject.AddComponent<CameraAnimations>();
        GameObject camera = Child(CameraRig.gameObject, new Vector3());
        Player.AddComponent<PlayerMovement>().MainCamera = camera.AddComponent<Camera>();
        // Inactive, so Camera.main and FindObjectsOfType skip it; PlayerMovement holds it through
        // MainCamera.
        camera.SetActive(false);
        Player.AddComponent<PlayerInteract>();
        Player.AddComponent<FPSDisplay>();
        Player.AddComponent<PlayerToolTips>().ToolTips.AddRange(new[] {
            new ToolTip { Icon = new Sprite { name = "E key" }, Content = "Press E to open your inventory.", Condition = ToolTip.Event.E },
            new ToolTip { Icon = new Sprite { name = "Tab key" }, Content = "Press Tab to see who is playing.", Condition = ToolTip.Event.Tab }
        });

        //Two steps away, 60 degrees apart; the empty pickup between the first two
        Item[] items = {
            new Resource { name = "Wood", StackSize = 10, ResourceType = Resource.ResourceTypes.Wood },
            new Resource { name = "Wood", StackSize = 15, ResourceType = Resource.ResourceTypes.Wood },
            new Resource { name = "Stone", StackSize = 5, ResourceType = Resource.ResourceTypes.Stone },
            new Ammunition { name = "Pistol Rounds", StackSize = 12, AmmoType = Ammunition.AmmunitionType.Pistol },
            new Ammunition { name = "Rifle Rounds", StackSize = 30, AmmoType = Ammunition.AmmunitionType.Rifle },
            new Armour { name = "Helmet", StackSize = 1, MaxStackSize = 1 },
            null
        };
        for(int i = 0; i < items.Length; i++) {
            // Pickups 0 to 5 go round every 60 degrees; the null item, index 6, goes at 30, at
            // (1.00, 0, 1.73), between the first two.
            float angle = (i < 6 ? i * 60 : 30) * Mathf.Deg2Rad;
            GameObject pickup = new GameObject("Pickup");
            pickup.transform.position = new Vector3(2 * System.MathF.Sin(angle), 0, 2 * System.MathF.Cos(angle));
            pickup.AddComponent<PhotonView>();
            pickup.AddComponent<Rigidbody>();
            Box(pickup, new Vector3(0, 0.15f, 0), 0.3f);
            Pickups.Add(pickup.AddComponent<ItemPickup>());
            Pickups[i].item = items[i];
            // Only the resources and ammunition stack, up to 50; the helmet keeps 1, and the null
            // item is never touched.
            if(i < 5) {
                items[i].Stackable = true;
                items[i].MaxStackSize = 50;
            }
        }
    }

    //One line a step, in the form the README gives
    public void Play(string line) {
        // A line such as "30, Mouse X=2, Jump": frame count first, then inputs; int.Parse throws
        // on a missing or non-numeric count.
        string[] parts = line.Split(',').Select(p => p.Trim()).ToArray();
        int frames = int.Parse(parts[0]);
        foreach(string[] pair in parts.Skip(1).Select(p => p.Split('='))) {
            // A bare name is held at 1; name=value holds that value, parsed with invariant culture
            // whatever the locale; a repeated name keeps its last value.
            Input.Held[pair[0].Trim()] = pair.Length > 1 ? float.Parse(pair[1], System.Globalization.CultureInfo.InvariantCulture) : 1;
        }
        for(int frame = 0; frame < frames; frame++) {
            Input.Down.Clear();
            // Down only on the first frame, so each input counts as pressed once though held
            // throughout; parts go in as typed, so only bare names match GetButtonDown or
            // GetKeyDown.
            if(frame == 0) {
                Input.Down.UnionWith(parts.Skip(1));
            }
            Engine.PlayFrame();
        }
        Input.Held.Clear();
        Input.Down.Clear();
    }

    //What a player would see
    public string Show() {
        string ground = Player.GetComponent<PlayerMovement>().IsGrounded() ? "on the ground" : "in the air";
        // Facing is the player's yaw and looking is the camera rig's pitch, both rounded to whole
        // degrees.
        List<string> view = new List<string> { $"Player at {Player.transform.position}, {ground}, facing {Player.transform.eulerAngles.y:0}, looking {CameraRig.localEulerAngles.x:0} down" };
        view.AddRange(GUI.Labels);
        // The Animation stub remembers only the last clip, so the tip shows from its fade-in until
        // another clip plays.
        if(ToolTipsPanel.IsPlaying("ToolTip_FadeIn")) {
            view.Add($"Tool tip [{m_ToolTipIcon.sprite.name}]: {m_ToolTipContent.text}");
        }
        for(int i = 0; i < InventoryUI.Slots.Count; i++) {
            Item item = InventoryUI.Slots[i].item;
            if(item != null) {
                view.Add($"Slot {i}: {item.name} x{item.StackSize}");
            }
        }
        Weapon weapon = Player.GetComponent<PlayerShoot>().CurrentWeapon;
        if(weapon != null) {
            view.Add($"In hand: {weapon.name}, {weapon.TotalAmmunition} rounds");
        }
        // The implicit bool drops destroyed pickups before their item is read, and deactivated
        // ones are skipped.
        view.AddRange(Pickups.Where(p => p && p.gameObject.activeSelf).Select(p => $"Lying: {p.item.name} at {p.transform.position}"));
        return string.Join("\n", view) + "\n";
    }

    static GameObject Child(GameObject parent, Vector3 localPosition) {
        GameObject child = new GameObject(parent.name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    /// <summary>
    /// Height is twice the centre's distance from the origin, so one face lies on it: centre 0.4
    /// gives 0.8, spanning 0 to 0.8.
    /// </summary>
    static void Box(GameObject owner, Vector3 center, float width) {
        Collider collider = owner.AddComponent<Collider>();
        collider.center = center;
        collider.size = new Vector3(width, System.MathF.Abs(center.y) * 2, width);
    }

    //Sets a [SerializeField] private field, as Unity does when it loads the scene
    static void Serialize(object target, string field, object value) {
        // Only non-public fields declared on the target's own type are found, not private ones of
        // a base class.
        target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
    }
}
