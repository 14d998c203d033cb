/*
 * Creates the objects of a named scene when Engine.LoadScene calls Build. Every scene gets a
 * camera, then its own method adds the main script on an object of its own and wires buttons to
 * that script's methods through Btn. It also adds sounds, particle objects, sprites and draggable
 * pieces through the helpers at the end of the class. The starting state comes from the helper
 * flags: free turns collider and animator on, shown turns the renderer on, and parent hangs an
 * object under another transform. A name no case matches gets only the camera.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects, as the engine's scene files would: the objects the scripts look
/// up, in the state the code implies. No art: a sprite is only its components.
/// </summary>
public static class Scenes
{
    public static void Build(string scene)
    {
        Console.WriteLine("scene " + scene);
        // Engine.Press and MovePointer convert through Camera.main, so each scene gets this camera
        // at z -10.
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        switch (scene)
        {
            case "Main": Title(); break;
            case "Selection": Selection(); break;
            case "BedRoom": BedRoom(); break;
            case "BathRoom": BathRoom(); break;
            case "TvRoom": TvRoom(); break;
            case "Laundary": Laundary(); break;
            case "Hanging": Hanging(); break;
            case "Garden": Garden(); break;
            case "Kitchen": Kitchen(); break;
        }
    }

    static void Title()
    {
        Main_main title = Script<Main_main>("Main");
        title.close_eyes = Sprite("close_eyes", 0, 0.5f);
        Sprite("name", 0, 3);
        AudioSource music = Sound("bgSound");
        // Only bgSound loops, and only it gets BgSoundScript. Sound returns the source of its last
        // name, here the only one.
        music.loop = true;
        music.gameObject.AddComponent<BgSoundScript>();
        Sound("click1");
        Particles("Gud");
        // title.next is passed as a method group, so a click on btn calls next on this title
        // instance.
        title.btn = Btn("btn", title.next);
        title.rateUs = Btn("rateUs", title.rateUs1);
        title.more = Btn("more", title.moreFun);
    }

    static void Selection()
    {
        SelectionMain selection = Script<SelectionMain>("SelectionMain");
        Sound("click");
        // Seven buttons, b1 to b7, each call the matching method b11 to b17 on the selection
        // script.
        selection.b1 = Btn("b1", selection.b11);
        selection.b2 = Btn("b2", selection.b12);
        selection.b3 = Btn("b3", selection.b13);
        selection.b4 = Btn("b4", selection.b14);
        selection.b5 = Btn("b5", selection.b15);
        selection.b6 = Btn("b6", selection.b16);
        selection.b7 = Btn("b7", selection.b17);
    }

    static void BedRoom()
    {
        bedRoom room = Script<bedRoom>("main");
        // Both tool buttons start with button and animator off, so a click on them prints "not
        // clickable" until a step enables them.
        room.jarubtn = Btn("jarubtn", room.jaru, false);
        room.paintbtn = Btn("paintbtn", room.paint, false);
        room.nextBtn = Btn("nextBtn", room.CtoBathRoom);
        Sound("click", "click1", "brush", "rubing");
        Particles("Gud", "Gud1", "Gud2", "Gud3", "Gud4", "Gud5", "Gud6", "Gud8", "Gud9", "Gud10", "Gud11");
        Sprite("hand", -3, 1.5f);
        Sprite("basket", -3.8f, -1.6f);
        Sprite("basket-front", -3.8f, -2);
        // Seven free pieces, all tagged kora, are spaced 0.6 apart. i = 0 gives "kora" at x -1.5,
        // and i = 6 gives "kora6" at x 2.1.
        for (int i = 0; i < 7; i++)
            Piece<BedS_Drag>(i == 0 ? "kora" : "kora" + i, -1.5f + 0.6f * i, -3.8f, tag: "kora");
        // The toys are tagged "toys" but start not free, so Engine.Press refuses them until their
        // collider is turned on.
        for (int i = 0; i < 6; i++)
            Piece<BedS_Drag>(i == 0 ? "toy" : "toy" + i, -1.5f + 0.6f * i, -4.5f, false, tag: "toys");
        Piece<BedS_Drag>("dress-1", 5, -3, false, tag: "dress");
        Piece<BedS_Drag>("dress-2", 5.8f, -3, false, tag: "dress2");
        // pink1 alone starts both hidden and not free.
        Piece<BedS_Drag>("pink1", 4.5f, 3.5f, false, false);
        Piece<BedS_Drag>("green1", 5.3f, 3.5f, false);
        Piece<BedS_Drag>("brown1", 6.1f, 3.5f, false);
        Piece<BedS_Drag>("takia", 6, 1.5f, false);
        // A piece given eulerAngles starts turned; Look prints the z angle, here 15.
        Piece<BedS_Drag>("tv", 1.5f, 0.5f, false).transform.eulerAngles = new Vector3(0, 0, 15);
        Piece<BedS_Drag>("remote", 2, -2, false);
        Piece<BedS_Drag>("phone2", -1, -2.5f, false);
        Piece<BedS_Drag>("window", 1, 3.5f, false).transform.eulerAngles = new Vector3(0, 0, 10);
        Piece<BedS_Drag>("jaru", 9, 1);
        Piece<BedS_Drag>("paint", 9, 2);
        // The placed versions of the dresses, colours and screen all start hidden at (-1, 0), with
        // their collider off.
        foreach (string placed in new[] { "dress-11", "dress-22", "pink", "green", "brown", "screen" })
            Sprite(placed, -1, 0, shown: false);
        // The dirt sprites are shown from the start but not free.
        foreach (string dirt in new[] { "jala", "jala2", "dust", "wall1", "wall2" })
            Sprite(dirt, 0, 1.5f);
    }

    static void BathRoom()
    {
        Main_bath room = Script<Main_bath>("Main");
        // All four tool buttons start off, so only btnNext can be clicked at once.
        room.wiperbtn = Btn("wiperbtn", room.btn1, false);
        room.jarubtn = Btn("jarubtn", room.btn2, false);
        room.paintbtn = Btn("paintbtn", room.btn3, false);
        room.Showerbtn = Btn("Showerbtn", room.btn4, false);
        room.btnNext = Btn("btnNext", room.nextScene);
        Sound("click", "click1", "rubing", "brush", "spray");
        Particles("Gud", "Gud1", "Gud2", "Gud3", "Gud4", "Gud5", "Gud6", "Gud7", "Gud8", "Gud9", "Gud10",
            "Gud11", "Gud12", "Gud13", "Gud14", "Gud15", "particles11");
        Sprite("hand", 2, 2.5f);
        // The pieces named 1, 2 and 4, the sink button and the bath wall are free from the start.
        Piece<Drag_bath>("1", -5, 3.5f);
        Piece<Drag_bath>("2", -4, 3.5f);
        Piece<Drag_bath>("4", -3, 3.5f);
        Piece<Drag_bath>("sink-button", -1.5f, 0.5f);
        Piece<Drag_bath>("bath-wall", -5.5f, -1);
        Piece<Drag_bath>("wiper", 9, 1);
        Piece<Drag_bath>("jaru", 9, 2);
        Piece<Drag_bath>("paint", 9, 3);
        Piece<Drag_bath>("ShowerBottle", 9, -1);
        // The sink and bath layers are stacked at (-3, -1), shown and not free.
        foreach (string layer in new[] { "sink-layer", "sink-wrinkle", "sink-water-layer", "sink-water",
            "bath-layer", "bath-wrinkle", "bath-water-layer", "bath-water" })
            Sprite(layer, -3, -1);
        foreach (string dirt in new[] { "water", "mud", "water-2", "jala", "jala1", "wall", "wall1", "wall3",
            "crack", "crack11", "crack1", "crack2", "g1", "g2", "g3", "g4" })
            Sprite(dirt, 0, -1);
    }

    static void TvRoom()
    {
        Tv_main room = Script<Tv_main>("MainTv");
        room.btnNext = Btn("btnNext", room.nextScene1);
        room.jarubtn = Btn("jarubtn", room.jaru, false);
        room.paintbtn = Btn("paintbtn", room.paint, false);
        Sound("click", "click1", "brush", "rubing");
        Particles("Gud", "Gud1", "Gud2", "Gud3", "Gud4", "Gud5", "Gud6", "Gud7", "Gud8", "Gud9", "Gud11", "Gud12", "Gud13");
        Sprite("hand", -2, -1);
        Sprite("basket", -4, -2);
        Sprite("basket-front", -4, -2.4f);
        // Nine toys named 2 to 11 without 10 are laid out 0.6 apart, from x -2 to x 2.8, all free
        // and tagged kora.
        string[] toys = { "2", "3", "4", "5", "6", "7", "8", "9", "11" };
        for (int i = 0; i < toys.Length; i++)
            Piece<Tv_Drag>(toys[i], -2 + 0.6f * i, -4.2f, tag: "kora");
        // The furniture pieces from here on start not free.
        Piece<Tv_Drag>("glop", -5, 3.5f, false);
        Piece<Tv_Drag>("guldan1", -3, 2, false);
        Piece<Tv_Drag>("table", -0.5f, -2.8f, false);
        Piece<Tv_Drag>("side-seet", 5, -3.8f, false);
        Piece<Tv_Drag>("kushion", 5.5f, 0, false);
        Piece<Tv_Drag>("chair", -5.5f, 0, false);
        Piece<Tv_Drag>("remote", -2, -1.5f, false);
        Piece<Tv_Drag>("set1", 6, 2.5f, false);
        Piece<Tv_Drag>("roof-light1", 0.5f, 4, false);
        Piece<Tv_Drag>("jaru", 9, 1);
        Piece<Tv_Drag>("paint", 9, 2);
        Sprite("on-tv", 0, -1, shown: false);
        Sprite("roof-light", 1.6f, 4, shown: false);
        foreach (string dirt in new[] { "jala", "jala4", "dusting", "wall1", "wall2" })
            Sprite(dirt, 0, 1);
    }

    static void Laundary()
    {
        Laundary_Main room = Script<Laundary_Main>("Laundary_Main");
        room.laundryNext = Btn("laundryNext", room.laundryNextBtn);
        Sound("click", "click1", "water");
        Particles("Gud", "Gud1");
        Sprite("hand", 2.7f, 1);
        // The front cap starts free, and its open version sits at the same spot, hidden.
        Piece<Laundary_Drag>("frontCap", 2.7f, -1.2f);
        Sprite("frontCapOpen", 2.7f, -1.2f, shown: false);
        // Clothes 1 to 5 sit in a row from x -5.0 to x -1.8 and start not free.
        for (int i = 1; i <= 5; i++)
            Piece<Laundary_Drag>(i.ToString(), -5.8f + 0.8f * i, 3, false);
        // Clothes 11 to 15 are stacked at one point, hidden, not free and tagged ClothesOut.
        for (int i = 11; i <= 15; i++)
            Piece<Laundary_Drag>(i.ToString(), 3.22f, -1.19f, false, false, "ClothesOut");
        Piece<Laundary_Drag>("pipe", -10.68f, -3.52f);
        Piece<Laundary_Drag>("bottel", -1.93f, -1.05f, false);
        Sprite("cap", -1.89f, -0.38f);
        Piece<Laundary_Drag>("mbutton1", 5, 2, false);
        Piece<Laundary_Drag>("mbutton2", 5, 1, false);
        Sprite("m1", 2.7f, -1.2f);
        // The drum stages and water share m1's position and start hidden.
        foreach (string drum in new[] { "m2", "m3", "m4", "m5", "machine-water", "inwashing-bubble" })
            Sprite(drum, 2.7f, -1.2f, shown: false);
        Sprite("water-animation", 1.2f, 1.2f);
        Sprite("water-animation1", -0.8f, 0);
    }

    static void Hanging()
    {
        Hanging_Main room = Script<Hanging_Main>("Hanging_Main");
        room.CtoGarden = Btn("CtoGarden", room.click1);
        Sound("click", "click1");
        Particles("Gud", "Gud1", "Gud2", "Gud3", "Gud4");
        Sprite("hand", -3, -3);
        // Five free clothes, h1 to h5, are spaced 1.6 apart from x -4.4 to x 2.0 and tagged
        // hClothes.
        for (int i = 1; i <= 5; i++)
            Piece<Hanging_Drag1>("h" + i, -6 + 1.6f * i, -3.5f, tag: "hClothes");
    }

    static void Garden()
    {
        Garden_Main room = Script<Garden_Main>("Garden_Main");
        room.CtoKitchen = Btn("CtoKitchen", room.click2);
        Sound("click", "click1");
        Particles("Gud", "Gud1", "Gud2", "Gud3", "Gud4");
        // The background carries the basket, the hint hand and the pieces that the code checks by
        // local position, so they scroll with it.
        Transform bg = Sprite("bg", 0, 0).transform;
        // With bg at the origin, a child's local and world positions agree until bg moves, so hand
        // starts at (-1, -3) either way.
        Sprite("hand", -1, -3, parent: bg);
        Piece<Garden_Drag>("basket_back", -3.2f, -2.3f, parent: bg).transform.eulerAngles = new Vector3(0, 0, 20);
        // Pieces 1 to 9 stay at the root, so they do not move when bg does; they start not free.
        for (int i = 1; i <= 9; i++)
            Piece<Garden_Drag>(i.ToString(), -1.6f + 0.6f * i, -4.2f, false, tag: "kora");
        Piece<Garden_Drag>("fence", -6, -3, false, parent: bg);
        Piece<Garden_Drag>("fence1", -5, -3.5f, false, parent: bg);
        Piece<Garden_Drag>("vas", -7, -2, false, parent: bg).transform.eulerAngles = new Vector3(0, 0, 30);
        Piece<Garden_Drag>("wood", -9, -3, false, parent: bg);
        Piece<Garden_Drag>("wood1", -8, -4, false, parent: bg);
        Piece<Garden_Drag>("leg", -10, -3.5f, false, parent: bg);
        Piece<Garden_Drag>("slide-upper", 8, 3, false, parent: bg);
        Piece<Garden_Drag>("boy", 9, -4, false, parent: bg);
    }

    static void Kitchen()
    {
        Kitchen_Main room = Script<Kitchen_Main>("Kitchen_Main");
        room.btnToMain = Btn("btnToMain", room.next);
        Transform character = Sprite("character", -9, -0.5f).transform;
        // close_eyes sits 0.8 above the character's origin, at world (-9, 0.3), and starts
        // inactive.
        room.close_eyes = Sprite("close_eyes", 0, 0.8f, parent: character);
        room.close_eyes.SetActive(false);
        Sound("click", "click1", "rubing", "water11");
        Particles("Gud", "Gud2", "Gud3");
        Sprite("hand", 3, 3.5f);
        string[] dishes = { "glass", "bowl", "pot", "cup" };
        string[] muds = { "glass-mud", "bowl-mud", "pot-mud", "cup-mud" };
        string[] cleanMuds = { "glass-mud1", "bowl1-mud", "pot1-mud", "cup1-mud" };
        // Each dish gets a piece with its mud sprite on the shelf, plus a hidden, not free piece
        // named with a 1 at the sink, with its hidden clean-mud sprite. For example, i = 1 gives
        // bowl at (3.8, 2.5) with bowl-mud over it, and hidden bowl1 and bowl1-mud at (-0.2,
        // -2.2). Only glass, at i = 0, starts free.
        for (int i = 0; i < dishes.Length; i++)
        {
            Piece<Kitchen_Drag>(dishes[i], 3 + 0.8f * i, 2.5f, i == 0);
            Sprite(muds[i], 3 + 0.8f * i, 2.5f);
            Piece<Kitchen_Drag>(dishes[i] + "1", -0.2f, -2.2f, false, false);
            Sprite(cleanMuds[i], -0.2f, -2.2f, shown: false);
        }
        // GameObject.Find returns only active objects. cup1's renderer is off, but the object
        // itself is active, so it is found.
        room.cup1 = GameObject.Find("cup1");
        // The bubble is shown but fully transparent.
        Sprite("bubble", -0.6f, -2).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        foreach (string hidden in new[] { "sinkBubble", "liquid", "waterLayer", "water", "c1", "c2" })
            Sprite(hidden, -0.2f, -1.5f, shown: false);
        Sprite("d1", -3, 1.5f);
        Sprite("d2", -2, 1.5f);
        Piece<Kitchen_Drag>("shampo", -4.51f, -1.87f, false);
        Piece<Kitchen_Drag>("sponch", -3.15f, -2.65f, false);
        Piece<Kitchen_Drag>("handle", 0, -0.6f, false);
        Piece<Kitchen_Drag>("handleOff", 0.6f, -0.6f, false);
        // Pieces 1 to 4, from x 1.0 to x 3.4, start hidden and not free.
        for (int i = 1; i <= 4; i++)
            Piece<Kitchen_Drag>(i.ToString(), 0.2f + 0.8f * i, 3.5f, false, false);
    }

    static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        // The script gets an object of its own under the given name.
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// A sprite: renderer, animator and collider. A free one can be picked now (collider and
    /// animator on); a hidden one waits for a step to show it.
    /// </summary>
    static GameObject Sprite(string name, float x, float y, bool free = false, bool shown = true,
        string tag = "Untagged", Transform parent = null)
    {
        GameObject sprite = new GameObject(name);
        sprite.tag = tag;
        // The parent is set before the position so that x and y end up local to it. The parent
        // setter keeps the world position, so reversing these two steps would make x and y world
        // coordinates instead. With no parent they are world coordinates anyway.
        sprite.transform.parent = parent;
        sprite.transform.localPosition = new Vector3(x, y, 0);
        sprite.AddComponent<SpriteRenderer>().enabled = shown;
        // One flag drives both the animator and the 2D collider, so only a free sprite passes
        // Engine.Press's collider check.
        sprite.AddComponent<Animator>().enabled = free;
        sprite.AddComponent<BoxCollider2D>().enabled = free;
        return sprite;
    }

    /// <summary>A draggable sprite carrying the room's drag script.</summary>
    static GameObject Piece<T>(string name, float x, float y, bool free = true, bool shown = true,
        string tag = "Untagged", Transform parent = null) where T : MonoBehaviour, new()
    {
        GameObject piece = Sprite(name, x, y, free, shown, tag, parent);
        // LoadScene calls StartNew after the builder returns, so each drag script's Start runs
        // once the whole scene exists.
        piece.AddComponent<T>();
        return piece;
    }

    static AudioSource Sound(params string[] names)
    {
        // Sound makes one object per name and returns the last one's source, or null when no name
        // is given.
        AudioSource sound = null;
        foreach (string name in names)
            sound = new GameObject(name).AddComponent<AudioSource>();
        return sound;
    }

    static void Particles(params string[] names)
    {
        foreach (string name in names)
            new GameObject(name).AddComponent<ParticleSystem>();
    }

    /// <summary>A UI button wired to its method; a step frees one that starts off.</summary>
    static Button Btn(string name, Action onClick, bool enabled = true)
    {
        GameObject holder = new GameObject(name);
        // The holder's animator follows the same flag as the button.
        holder.AddComponent<Animator>().enabled = enabled;
        Button button = holder.AddComponent<Button>();
        button.enabled = enabled;
        // Assigning the handler replaces any earlier one rather than adding to it.
        button.onClick = onClick;
        return button;
    }
}
