// The scenes that the scripts load, built in code: the scripts on their objects and the fields that
// they use filled as in the inspector, with blank placeholder art and sounds named after their field.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each entry builds one scene into the object list that Engine.Load has just cleared;
    /// ChallengeSelection adds nothing, so loading it prints a level with no objects.
    /// </summary>
    public static readonly Dictionary<string, Action> All = new Dictionary<string, Action>
    {
        ["Menu"] = Menu,
        ["SceneSelection"] = () => SwipeMenu<ScenePlay>(4),
        ["Worldcup"] = () => SwipeMenu<WScenePlay>(9),
        ["WcupScene"] = WcupScene,
        ["YouWin"] = () => Add<YouWin>("YouWin"),
        ["WIN"] = () => Add<worldcupWin>("Title").title = Add<TextMesh>("Title"),
        ["InfinitPlay"] = InfinitPlay,
        ["ChallengeSelection"] = () => { },
    };

    /// <summary>
    /// The Menu objects get their textures and sounds here; the AdMob object is hidden while
    /// building, which prints nothing because Engine.Show is silent during a build.
    /// </summary>
    static void Menu()
    {
        Add<Play>("Play").click = Click("Play");
        Add<Rate>("Rate").click = Click("Rate");
        var sound = Add<Sound>("Sound");
        sound.sound = Speaker("Sound", out sound.sound_tex);
        var ad = Add<OurAd>("Ad");
        ad.ad = Add<GUITexture>("Ad");
        ad.admob = new GameObject("AdMob");
        ad.admob.SetActive(false);
    }

    // Play over a swipe menu of maxValue + 1 items, with its script T (ScenePlay or WScenePlay), and Back.
    static void SwipeMenu<T>(int maxValue) where T : Component, new()
    {
        // With maxValue 4 the swipe control steps currentValue over 0 to 4, five items; the
        // Worldcup menu's 9 gives ten.
        Add<SwipeControl>("Play").maxValue = maxValue;
        // dynamic binds play, play_tex and click by name at run time, so the same lines fill
        // either script type; a T without one of them throws when the scene is built.
        dynamic play = Add<T>("Play");
        play.play = Add<GUITexture>("Play");
        play.play_tex = Tex("play_tex[0]", "play_tex[1]");
        play.click = Click("Play");
        Back();
    }

    static void Back()
    {
        var back = Add<WBack>("Back");
        back.back = Add<GUITexture>("Back");
        back.back_tex = Tex("back_tex[0]", "back_tex[1]");
        back.click = Click("Back");
    }

    static void WcupScene()
    {
        var cup = Add<WorldCupLogic>("WorldCup");
        cup.yourFlag = Add<RawImage>("YourFlag");
        cup.opponentFlag = Add<RawImage>("OpponentFlag");
        cup.titleText = Add<Text>("Title");
        cup.scoreText = Add<Text>("Target");
        cup.matchText = Add<Text>("Match");
        // One texture per entry of WorldCupLogic.countries, each named after its country, so
        // printed flag and kit textures show country names.
        cup.flags = Tex(WorldCupLogic.countries);
        cup.subMenu = new GameObject("SubMenu");
        Add<StartSubMenu>("Start").subMenu = cup.subMenu;
        var kit = Add<UniformCotroller_>("Player");
        // All six body parts share one array, so each part picks its texture from the same country
        // list.
        kit.headArr = kit.bodyArr = kit.RFootArr = kit.LFootArr = kit.RThighArr = kit.LThighArr = Tex(WorldCupLogic.countries);
        kit.head = Add<Renderer>("Head").gameObject;
        kit.body = Add<Renderer>("Body").gameObject;
        kit.RFoot = Add<Renderer>("RFoot").gameObject;
        kit.LFoot = Add<Renderer>("LFoot").gameObject;
        kit.RThigh = Add<Renderer>("RThigh").gameObject;
        kit.LThigh = Add<Renderer>("LThigh").gameObject;
    }

    static void InfinitPlay()
    {
        var gun = Add<Move1>("Gun");
        gun.gun = new Texture2D("gun");
        gun.shootGun = new Texture2D("shootGun");
        gun.reload = Tex("reload[0]", "reload[1]", "reload[2]");
        gun.playerGun = Add<GUITexture>("Gun");
        // Setting the texture while building prints nothing, so the first printed Gun texture is a
        // later change.
        gun.playerGun.texture = gun.gun;
        Add<AudioSource>("Gun");
        gun.shootSound = new AudioClip("shootSound");
        gun.reloadSound = new AudioClip("reloadSound");
        gun.animator = Add<Animator>("Gun");
        gun.scoreText = Add<GUIText>("Score");
        gun.highScoreText = Add<GUIText>("HighScore");
        gun.bulletText = Add<GUIText>("Bullets");
        gun.killsText = Add<GUIText>("Kills");
        gun.shotsText = Add<GUIText>("Shots");
        gun.accuracyText = Add<GUIText>("Accuracy");
        // The enemy's box is 100 by 100 around (400, 240), so Physics2D.OverlapPoint finds it for
        // points within 50 on each axis, e.g. (400, 240) hits and (10, 10) misses.
        var enemy = Add<Collider2D>("Enemy");
        enemy.size = new Vector2 { x = 100, y = 100 };
        enemy.gameObject.tag = "Enemy";
        enemy.transform.position = new Vector3(400, 240, 0);
        Add<Animator>("Enemy");
        var replay = Add<Replay>("Replay");
        replay.replay = Add<GUITexture>("Replay");
        replay.replay_tex = Tex("replay_tex[0]", "replay_tex[1]");
        replay.click = Click("Replay");
        var pause = Add<Pause>("Pause");
        pause.sound = Speaker("Pause", out pause.sound_tex);
        Add<Move>("Move");
    }

    // The component on the scene's object of that name, made when the scene has none yet.
    static T Add<T>(string name) where T : Component, new() => (GameObject.Find(name) ?? new GameObject(name)).AddComponent<T>();

    static Texture2D[] Tex(params string[] names) => names.Select(n => new Texture2D(n)).ToArray();

    // An AudioSource on the object, and its click sound.
    static AudioClip Click(string name)
    {
        // The script plays its click through the AudioSource on the same object, so this source
        // must exist alongside it.
        Add<AudioSource>(name);
        return new AudioClip("click");
    }

    static GUITexture Speaker(string name, out Texture2D[] tex)
    {
        // tex[0] is the speaker and tex[1] the mute picture; the object starts showing the
        // speaker.
        tex = Tex("SPEAKER", "MUTE");
        var sound = Add<GUITexture>(name);
        sound.texture = tex[0];
        return sound;
    }
}
