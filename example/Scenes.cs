/*
 * Each scene builder creates its GameObjects, which register with the host on construction, and
 * adds the components its scripts read. It then fills their private serialized fields by name
 * through Host.Set. Order matters where a builder looks up an earlier object with Host.Find, which
 * returns the first object of that name. Host.Start takes Build and runs the builder at the loaded
 * index after clearing the previous scene's objects.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

/// <summary>
/// The build's scenes as the engine's build settings list them (build index = position), each
/// built in code from the objects and serialized fields that its scripts read. Sprites and clips
/// are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Title is build index 0 and Level1 is index 1.
    /// </summary>
    public static readonly Action[] Build = { Title, Level1 };
    /// <summary>
    /// Both sprites are shared across loads, so the tests compare them by reference.
    /// </summary>
    public static readonly Sprite Empty = new Sprite { name = "empty slot" }, Cloud = new Sprite { name = "cloud" };

    /// <summary>A placeholder clip: a mono tone sampled at 100 Hz.</summary>
    public static AudioClip Tone(string name, float seconds)
    {
        // The sample count is seconds times 100, truncated: a 2 s tone has 200 samples and a 90 s
        // tone has 9000.
        AudioClip clip = AudioClip.Create(name, (int)(seconds * 100), 1, 100, false);
        // Sample i is sin(0.3 i), so tones differ only in length and name.
        clip.SetData(Enumerable.Range(0, clip.samples).Select(i => (float)Math.Sin(i * 0.3)).ToArray(), 0);
        return clip;
    }

    static void Title()
    {
        // Loading clears every object, so each scene makes its own camera for Camera.main to find
        // by tag.
        MainCamera();
        GameObject glitch = Animated("glitch"), glitch2 = Animated("glitch2");
        GameObject loadingScreen = new GameObject("loading screen");
        // The loading screen starts hidden until the loader shows it when a load begins.
        loadingScreen.SetActive(false);
        GameObject loader = new GameObject("loader");
        // Only the progress bar's Image is referenced, so its object is created inline.
        Host.Set(loader.AddComponent<ProgressBarLoading>(), ("_loadingScreen", loadingScreen), ("_progressBar", new GameObject("progress bar").AddComponent<Image>()));
        GameObject start = Animated("start");
        Host.Set(start.AddComponent<clickToStartGame>(), ("_loader", loader), ("_glitch", glitch), ("_glitch2", glitch2));
        GameObject sounds = new GameObject("sounds");
        sounds.AddComponent<AudioSource>();
        // The four birds are named bird0 to bird3, the order TitleSounds expects them to cycle in.
        AudioClip[] birds = Enumerable.Range(0, 4).Select(i => Tone("bird" + i, 1f)).ToArray();
        Host.Set(sounds.AddComponent<soundsStartGame>(), ("_birds", birds), ("_glitches", Tone("glitch", 1f)));
        GameObject cursor = Animated("cursor");
        cursor.AddComponent<AudioSource>();
        Host.Set(cursor.AddComponent<customMouseScript>(), ("_mouseAnim", cursor), ("_clip", Tone("click", 2f)));
    }

    /// <summary>The speak icon sits under the middle of the screen, the player and the kids aside.</summary>
    static void Level1()
    {
        MainCamera();
        // The player stands at x = -5, clear of the speak icon's 1 by 1 box at the origin, so a
        // click at the screen centre hits the icon.
        GameObject player = new GameObject("player") { tag = "Player" };
        player.transform.position = new Vector3(-5f, 0f, 0f);
        player.AddComponent<Collider2D>();
        GameObject dialog = Animated("dialog");
        GameObject description = new GameObject("description");
        description.AddComponent<Text>();
        Host.Set(description.AddComponent<typeLetterByLetter>(), ("_description", "Kids: A sad cloud took our colours away!"));
        GameObject speak = new GameObject("speak");
        speak.AddComponent<Collider2D>();
        Host.Set(speak.AddComponent<clickToInteract>(), ("_questTab", dialog), ("_quesDescription", description));
        // The icon is hidden only after its fields are set; the kids trigger shows it when the
        // tagged player enters.
        speak.SetActive(false);
        GameObject trigger = new GameObject("kids trigger");
        trigger.transform.position = new Vector3(5f, 0f, 0f);
        trigger.AddComponent<Collider2D>();
        Host.Set(trigger.AddComponent<brotherAndSisterQuest>(), ("_questTab", speak));
        GameObject postProcess = new GameObject("post process");
        // The post-process volume carries film grain, which restoring the colours turns off.
        postProcess.AddComponent<Volume>().profile.Add<FilmGrain>();
        GameObject butterflies = new GameObject("butterflies");
        butterflies.SetActive(false);
        GameObject kids = new GameObject("kids") { tag = "Kids" };
        kids.AddComponent<SpriteRenderer>();
        Host.Set(kids.AddComponent<restorColors>(), ("_postProcess", postProcess), ("_butterflies", butterflies));
        GameObject activeQuest = new GameObject("active quest");
        activeQuest.AddComponent<Text>().text = "Active quest:\n\n";
        GameObject achievements = new GameObject("quests achieved");
        achievements.AddComponent<questAchieved>();
        // Both choices get identical fields; QuestChoice shows that the Text label decides what a
        // click does.
        foreach (string label in new[] { "- yes -", "- maybe, later -" })
        {
            GameObject choice = new GameObject(label);
            choice.AddComponent<Text>().text = label;
            Host.Set(choice.AddComponent<choiceForQuest>(), ("_navQuest", dialog), ("_activeQuest", activeQuest), ("_speakIcon", speak), ("_talkingCollision", trigger), ("_activeQuestAchievements", achievements));
        }
        GameObject bloodMoon = new GameObject("blood moon");
        bloodMoon.AddComponent<Volume>().profile.Add<SplitToning>();
        GameObject burstCloud = Animated("burst cloud");
        burstCloud.AddComponent<SpriteRenderer>();
        GameObject hint = new GameObject("hint");
        GameObject slot = new GameObject("slot");
        slot.AddComponent<RectTransform>();
        Image image = slot.AddComponent<Image>();
        image.sprite = Empty;
        slot.AddComponent<AudioSource>();
        applyTexture apply = slot.AddComponent<applyTexture>();
        apply.description = hint.AddComponent<Text>();
        // This Find works only because the choice loop above has already created "- yes -".
        Host.Set(apply, ("_slot1", image), ("_default", Empty), ("_cloudSprite", Cloud), ("_bloodMoon", bloodMoon), ("_choiceForQuest", Host.Find("- yes -")),
            ("_ActiveQuest", activeQuest), ("_burstCloud", burstCloud), ("_congrats", Animated("congrats")), ("_pinkColor", new Color(1f, 0.5f, 0.8f, 1f)), ("_pickupableSound", Tone("pick up", 1f)));
        GameObject ambience = new GameObject("ambience");
        ambience.AddComponent<AudioSource>();
        // The 90 s ambience tone has 9000 samples.
        Host.Set(ambience.AddComponent<ambienceSound>(), ("_clipMetroid", Tone("ambience", 90f)));
    }

    static void MainCamera()
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        // At z = -10 the camera keeps x and y at the origin, so ScreenToWorldPoint centres on
        // world (0, 0).
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();
    }

    /// <summary>
    /// Objects whose scripts set animator parameters get an Animator here.
    /// </summary>
    static GameObject Animated(string name)
    {
        GameObject animated = new GameObject(name);
        animated.AddComponent<Animator>();
        return animated;
    }
}
