/*
 * Each test resets the static host with Host.Start, either on a scene of Scenes.Build or on an
 * array of empty entries whose scene it then builds by hand through Add, new GameObject and Slot.
 * It then drives the scripts as the engine would: calling pointer handlers directly, sending
 * trigger messages, pressing the mouse with Host.Press, and advancing time with Host.Frame, one
 * 0.02 s frame, or Host.Run. Timing checks bracket an event between two frames, asserting the
 * state just before and just after it. The array given to Host.Start needs an entry for every
 * index a test loads, even a null one.
 */
using System;
using System.Linq;
using Cinemachine;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene, time and input are static: one test at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of shared/JOBS.md, through the scripts as a scene joins them.</summary>
public class JobTests
{
    static int Scene => SceneManager.GetActiveScene().buildIndex;

    /// <summary>Creates an object with the component T and fills its serialized fields.</summary>
    static T Add<T>(string name, params (string, object)[] fields) where T : Component, new()
    {
        T component = new GameObject(name).AddComponent<T>();
        Host.Set(component, fields);
        return component;
    }

    [Fact]
    public void TitleStart()
    {
        Host.Start(0, Scenes.Build);
        // This first frame runs Start on every behaviour of the title scene before any handler is
        // called.
        Host.Frame();
        clickToStartGame start = Host.Find("start").GetComponent<clickToStartGame>();
        Animator hover = start.GetComponent<Animator>();
        GameObject glitch = Host.Find("glitch"), glitch2 = Host.Find("glitch2"), loading = Host.Find("loading screen");
        start.OnPointerEnter(null);
        Assert.True(hover.GetBool("hover"));
        // Hovering for 4 s and then leaving starts nothing: neither glitch2 nor the loading screen
        // is shown.
        Host.Run(4f);
        start.OnPointerExit(null);
        Assert.False(hover.GetBool("hover"));
        Assert.False(glitch2.activeSelf || loading.activeSelf);

        start.OnPointerClick(null);
        Assert.True(glitch2.activeSelf && glitch2.GetComponent<Animator>().GetBool("glitch2"));
        // Glitch follows glitch2 within 1 s (50 frames) of the click.
        Host.Run(1f);
        Assert.True(glitch.activeSelf && glitch.GetComponent<Animator>().GetBool("glitch"));
        // At 2.9 s after the click the loading screen is still hidden, and at 3.02 s it is shown.
        Host.Run(1.9f);
        Assert.False(loading.activeSelf);
        Host.Run(0.12f);
        Assert.True(loading.activeSelf);
        Assert.Equal(0, Scene);
        // Host adds 0.25 to the load's progress at the end of each frame and loads the next scene
        // at 1, so scene 1 arrives within these five frames.
        Host.Run(0.1f);
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void TitleSounds()
    {
        Host.Start(0, Scenes.Build);
        AudioSource source = Host.Find("sounds").GetComponent<AudioSource>();
        Host.Frame();
        // The variable now follows the clock. For the bird at 0.7 s, Run(0.64) reaches 0.66 with
        // no new clip and Run(0.08) reaches 0.74 with exactly one, which brackets each sound
        // within 40 ms.
        float now = 0.02f;
        foreach (float at in new[] { 0.7f, 3.7f, 4.9f, 7.9f })
        {
            int heard = source.played.Count;
            Host.Run(at - 0.04f - now);
            Assert.Equal(heard, source.played.Count);
            Host.Run(0.08f);
            Assert.Equal(heard + 1, source.played.Count);
            now = at + 0.04f;
        }
        // The press counts as GetMouseButtonDown for one frame only; afterwards the record holds
        // the glitch clip between the fifth and sixth birds, and the birds keep cycling.
        Host.Press(0);
        Host.Run(10f);
        string[] played = source.played.Select(c => c.name).ToArray();
        Assert.Equal(new[] { "bird0", "bird1", "bird2", "bird3", "bird0", "glitch", "bird1", "bird2", "bird3" }, played);
    }

    [Fact]
    public void CustomCursor()
    {
        Host.Start(0, Scenes.Build);
        Host.Frame();
        Assert.False(Cursor.visible);
        GameObject cursor = Host.Find("cursor");
        // With orthographicSize 5 and 1080 pixels of height, one pixel is 10/1080 world units, so
        // 108 px right and 216 px down of the centre map to (1, -2).
        Input.mousePosition = new Vector3(960f + 108f, 540f - 216f, 0f);
        Host.Press(0);
        Host.Frame();
        Assert.Equal(1f, cursor.transform.position.x, 3);
        Assert.Equal(-2f, cursor.transform.position.y, 3);
        Assert.True(cursor.GetComponent<Animator>().GetBool("click"));

        // The cursor played exactly one clip: 60 mono samples equal to samples 100 to 159 of the
        // 200-sample click tone, the part that starts 1 s in.
        AudioClip clip = Assert.Single(cursor.GetComponent<AudioSource>().played);
        float[] expected = new float[60], actual = new float[60];
        Scenes.Tone("click", 2f).GetData(expected, 100);
        clip.GetData(actual, 0);
        Assert.Equal((1, 60), (clip.channels, clip.samples));
        Assert.Equal(expected, actual);
    }

    [Fact]
    public void Ambience()
    {
        Host.Start(1, Scenes.Build);
        Host.Frame();
        AudioSource source = Host.Find("ambience").GetComponent<AudioSource>();
        AudioClip clip = Assert.Single(source.played);
        Assert.Same(source.clip, clip);
        Assert.Equal(1, clip.channels);
        // The played clip is the source's own, holding 8519 or 8520 samples that match the start
        // of the 9000-sample, 90 s tone.
        Assert.InRange(clip.samples, 8519, 8520);
        float[] expected = new float[clip.samples], actual = new float[clip.samples];
        Scenes.Tone("ambience", 90f).GetData(expected, 0);
        clip.GetData(actual, 0);
        Assert.Equal(expected, actual);
    }

    [Fact]
    public void QuestGiver()
    {
        Host.Start(1, Scenes.Build);
        Host.Frame();
        GameObject trigger = Host.Find("kids trigger"), speak = Host.Find("speak");
        Collider2D player = Host.Find("player").GetComponent<Collider2D>();
        Animator dialog = Host.Find("dialog").GetComponent<Animator>();
        Text description = Host.Find("description").GetComponent<Text>();
        // A collider other than the tagged player leaves the icon hidden; the player entering
        // shows it and leaving hides it again.
        trigger.SendMessage("OnTriggerEnter2D", speak.GetComponent<Collider2D>());
        Assert.False(speak.activeSelf);
        trigger.SendMessage("OnTriggerEnter2D", player);
        Assert.True(speak.activeSelf);
        trigger.SendMessage("OnTriggerExit2D", player);
        Assert.False(speak.activeSelf);
        trigger.SendMessage("OnTriggerEnter2D", player);
        Host.Frame();

        // Screen (100, 100) maps to about world (-7.96, -4.07), inside no collider, so this click
        // neither opens the dialog nor hides the icon.
        Input.mousePosition = new Vector3(100f, 100f, 0f);
        Host.Press(0);
        Host.Frame();
        Assert.False(dialog.GetBool("speak"));
        Assert.True(speak.activeSelf);
        // The screen centre maps to (0, 0), on the speak icon.
        Input.mousePosition = new Vector3(960f, 540f, 0f);
        Host.Press(0);
        Host.Frame();
        Assert.True(dialog.GetBool("speak"));
        Assert.False(speak.activeSelf);

        const string kids = "Kids: A sad cloud took our colours away!";
        // Ten frames type the first ten characters; two more seconds finish the description and
        // the reply added after three line breaks.
        Host.Run(0.2f);
        Assert.Equal(kids.Substring(0, 10), description.text);
        Host.Run(2f);
        Assert.Equal(kids + "\n\n\nSurivitna :  You have to find the program to make the cloud disappear..", description.text);
    }

    [Fact]
    public void QuestChoice()
    {
        Host.Start(1, Scenes.Build);
        Host.Frame();
        GameObject maybe = Host.Find("- maybe, later -"), trigger = Host.Find("kids trigger"), speak = Host.Find("speak");
        choiceForQuest later = maybe.GetComponent<choiceForQuest>();
        Animator dialog = Host.Find("dialog").GetComponent<Animator>();
        Text quest = Host.Find("active quest").GetComponent<Text>();
        questAchieved achieved = Host.Find("quests achieved").GetComponent<questAchieved>();
        later.OnPointerEnter(null);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), maybe.transform.localScale);
        later.OnPointerExit(null);
        Assert.Equal(new Vector3(1f, 1f, 1f), maybe.transform.localScale);

        // Under the label "- no -" a click changes nothing, so the effect follows the Text label.
        maybe.GetComponent<Text>().text = "- no -";
        later.OnPointerClick(null);
        Assert.False(dialog.GetBool("speak"));
        maybe.GetComponent<Text>().text = "- maybe, later -";
        // The maybe choice sets the dialog's speak parameter but leaves the quest untaken and the
        // kids trigger active.
        later.OnPointerClick(null);
        Assert.True(dialog.GetBool("speak"));
        Assert.True(trigger.activeSelf);
        Assert.False(achieved._quest0);

        Host.Find("- yes -").GetComponent<choiceForQuest>().OnPointerClick(null);
        Assert.Equal("Active quest:\n\n1- The Sad Cloud", quest.text);
        Assert.True(achieved._quest0);
        Assert.False(trigger.activeSelf);
        // Once the quest is taken, showing the icon again and clicking on it leaves it shown.
        speak.SetActive(true);
        Host.Frame();
        Input.mousePosition = new Vector3(960f, 540f, 0f);
        Host.Press(0);
        Host.Frame();
        Assert.True(speak.activeSelf);
    }

    [Fact]
    public void CloudQuest()
    {
        Host.Start(1, Scenes.Build);
        Host.Frame();
        GameObject slot = Host.Find("slot");
        applyTexture apply = slot.GetComponent<applyTexture>();
        Image image = slot.GetComponent<Image>();
        Text hint = Host.Find("hint").GetComponent<Text>(), quest = Host.Find("active quest").GetComponent<Text>();
        // Hovering before the cloud is picked up leaves the hint empty.
        apply.OnPointerEnter(null);
        Assert.Equal("", hint.text);
        apply.hasCloud();
        Assert.Equal("Active quest: \n\nGo back to see the children and click on the nature texture that you acquired", quest.text);
        apply.OnPointerEnter(null);
        Assert.Equal("Click on the icon\nto apply the texture !", hint.text);
        apply.OnPointerExit(null);
        Assert.Equal("", hint.text);

        // A click while the slot shows the default sprite only plays a clip and spawns nothing.
        apply.OnPointerClick(null);
        Assert.Single(slot.GetComponent<AudioSource>().played);
        Assert.Null(Host.Find("burst cloud(Clone)"));
        image.sprite = Scenes.Cloud;
        // With the cloud sprite, the click plays a second clip, resets the slot to Empty, scales
        // it to 1.4, turns off the split toning and instantiates a burst cloud.
        apply.OnPointerClick(null);
        Assert.Equal(2, slot.GetComponent<AudioSource>().played.Count);
        Assert.Same(Scenes.Empty, image.sprite);
        Assert.Equal(new Vector3(1.4f, 1.4f, 1.4f), slot.transform.localScale);
        Host.Find("blood moon").GetComponent<Volume>().profile.TryGet(out SplitToning tone);
        Assert.False(tone.active);
        // Instantiate appends "(Clone)" to the copy's name, which is how it is found.
        GameObject cloud = Host.Find("burst cloud(Clone)");
        Assert.Equal(("LOADING_SCREEN", new Color(1f, 0.5f, 0.8f, 1f)), (cloud.GetComponent<SpriteRenderer>().sortingLayerName, cloud.GetComponent<SpriteRenderer>().color));
        Assert.Equal(new Vector3(2f, 2f, 2f), cloud.transform.localScale);
        Assert.True(cloud.GetComponent<Animator>().GetBool("burst"));
        Assert.Equal("Active quest: \n", quest.text);
        Assert.True(Host.Find("congrats").GetComponent<Animator>().GetBool("fade"));
        // The kids' alpha rises with scaled time: one 0.02 s frame gives 0.02, just as 0.5 s gives
        // 0.5 in ColoursRestored.
        Host.Frame();
        Assert.Equal(0.02f, Host.Find("kids").GetComponent<SpriteRenderer>().color.a, 4);
    }

    [Fact]
    public void NatureQuest()
    {
        // Index 2 of three null entries is an empty scene that the test builds by hand.
        Host.Start(2, new Action[3]);
        Text quest = Add<Text>("active quest");
        Animator sun = Add<Animator>("sun");
        GameObject sunlight = new GameObject("sunlight"), numbers = new GameObject("numbers");
        Animator congrats = Add<Animator>("congrats");
        congrats.gameObject.SetActive(false);
        sunlight.SetActive(false);
        GameObject ground = new GameObject("ground") { tag = "ground" };
        SpriteRenderer groundColor = ground.AddComponent<SpriteRenderer>();
        Volume grain = Add<Volume>("post process");
        grain.profile.Add<FilmGrain>();
        Host.Set(ground.AddComponent<restorColors>(), ("_postProcess", grain.gameObject), ("_butterflies", new GameObject("butterflies")));
        Sprite grass = new Sprite();
        applyTexture apply = Slot(("_sun", sun.gameObject), ("_sunlight", sunlight), ("_numbers", numbers), ("_congratslvl2", congrats.gameObject), ("_ActiveQuest", quest.gameObject), ("_grassSprite", grass));
        Host.Frame();
        Assert.Equal("Active quest:\n\n1- Restore Nature!", quest.text);

        apply.hasGrass();
        // With the default sprite still in the slot, the click plays one clip and leaves the
        // sunlight hidden.
        apply.OnPointerClick(null);
        Assert.False(sunlight.activeSelf);
        Assert.Single(apply.GetComponent<AudioSource>().played);
        apply.GetComponent<Image>().sprite = grass;
        apply.OnPointerClick(null);
        Assert.True(sun.GetBool("plop"));
        Assert.True(sunlight.activeSelf && !numbers.activeSelf);
        Assert.True(congrats.gameObject.activeSelf && congrats.GetBool("show"));
        Host.Frame();
        Assert.Equal("Active quest:\n", quest.text);
        Assert.Equal(0.02f, groundColor.color.a, 4);
        // The click was at clock 0.02; congrats is still present at 3.94 and gone by 4.04, so it
        // is removed 3.92 to 4.02 s after the click.
        Host.Run(3.9f);
        Assert.Contains(congrats.gameObject, Host.Objects);
        Host.Run(0.1f);
        Assert.DoesNotContain(congrats.gameObject, Host.Objects);
    }

    [Fact]
    public void CandyQuest()
    {
        Host.Start(3, new Action[4]);
        Text quest = Add<Text>("active quest");
        SpriteRenderer candyMen = Add<SpriteRenderer>("candy men");
        candyMen.gameObject.AddComponent<restorCandyMen>();
        GameObject effects = new GameObject("effects");
        effects.SetActive(false);
        Sprite candy = new Sprite();
        applyTexture apply = Slot(("_candyMen", candyMen.gameObject), ("_effectsCandy", effects), ("_ActiveQuest", quest.gameObject), ("_candySprite", candy));
        Host.Frame();
        Assert.Equal("Active quest:\n\n1- Bring  back  colors  to  candy  land!", quest.text);

        apply.hasCandy();
        Host.Frame();
        Assert.Equal("Active quest: \n\nGo  forwards  and meet Candyman and click  on  the  program  that  you  acquired", quest.text);
        apply.OnPointerClick(null);
        Assert.False(effects.activeSelf);
        apply.GetComponent<Image>().sprite = candy;
        apply.OnPointerClick(null);
        Assert.True(effects.activeSelf);
        Assert.Equal("Active quest:\n", quest.text);
        // The candy men's alpha reaches 0.5 after 25 frames.
        Host.Run(0.5f);
        Assert.Equal(0.5f, candyMen.color.a, 4);
    }

    [Fact]
    public void DiskAndEnd()
    {
        // Six null entries give the final load of scene 5 an entry.
        Host.Start(4, new Action[6]);
        Animator surivtna = Add<Animator>("Surivtna"), text = Add<Animator>("text"), player = Add<Animator>("player");
        RectTransform playerShape = player.gameObject.AddComponent<RectTransform>();
        GameObject virus = new GameObject("virus");
        virus.SetActive(false);
        endGameSeq end = Add<endGameSeq>("end", ("_surivtna", surivtna.gameObject), ("_textFade", text.gameObject), ("_player", player.gameObject), ("_virus", virus));
        end.gameObject.SetActive(false);
        Sprite disk = new Sprite();
        applyTexture apply = Slot(("_endGame", end.gameObject), ("_ActiveQuest", Add<Text>("active quest").gameObject), ("_diskSprite", disk));
        Host.Frame();
        apply.hasDisk();
        apply.GetComponent<Image>().sprite = disk;
        apply.OnPointerClick(null);
        // The disk's burst cloud copy is blue, not the cloud quest's pink.
        Assert.Equal(Color.blue, Host.Find("burst cloud(Clone)").GetComponent<SpriteRenderer>().color);
        Host.Frame();

        // Each trigger is still unset 0.02 s before its wait ends and set by the frame that
        // completes it, counted from the previous step: 4 s, then 8 s, then 6 s.
        foreach ((float wait, Animator animator, string trigger) in new[] { (4f, surivtna, "transition"), (8f, text, "fadein"), (6f, player, "burst") })
        {
            Host.Run(wait - 0.02f);
            Assert.False(animator.GetBool(trigger));
            Host.Frame();
            Assert.True(animator.GetBool(trigger));
        }
        Assert.Equal(new Vector3(5f, 3f, 3f), playerShape.localScale);
        // 0.4 s after the burst, the player is hidden and the virus shown.
        Host.Run(0.38f);
        Assert.True(player.gameObject.activeSelf && !virus.activeSelf);
        Host.Frame();
        Assert.True(!player.gameObject.activeSelf && virus.activeSelf);
        Host.Run(0.98f);
        // A press in the frame that ends 1 s after the virus shows leaves scene 4; a press in the
        // next frame loads scene 5.
        Host.Press(0);
        Host.Frame();
        Assert.Equal(4, Scene);
        Host.Press(0);
        Host.Frame();
        Assert.Equal(5, Scene);
    }

    [Fact]
    public void ColoursRestored()
    {
        Host.Start(1, Scenes.Build);
        Host.Frame();
        GameObject kids = Host.Find("kids");
        kids.GetComponent<restorColors>().startRestoring();
        Host.Run(0.5f);
        Assert.Equal(0.5f, kids.GetComponent<SpriteRenderer>().color.a, 4);
        Assert.True(Host.Find("butterflies").activeSelf);
        Host.Find("post process").GetComponent<Volume>().profile.TryGet(out FilmGrain grain);
        Assert.False(grain.active);
    }

    [Fact]
    public void Pause()
    {
        Host.Start(1, new Action[2]);
        GameObject paused = new GameObject("paused");
        paused.SetActive(false);
        pauseScript pause = Add<pauseScript>("pause", ("_pausedText", paused));
        typeLetterByLetter typing = Add<typeLetterByLetter>("typing", ("_description", "abcdef"));
        Text typed = typing.gameObject.AddComponent<Text>();
        // The first click pauses; with Time.timeScale at 0 each frame adds no time to the clock,
        // so nothing is typed.
        pause.OnPointerClick(null);
        Host.Frame();
        typing.startTyping();
        Host.Run(0.1f);
        Assert.Equal((0f, true, ""), (Time.timeScale, paused.activeSelf, typed.text));
        // The second click restores time, and five frames type four letters.
        pause.OnPointerClick(null);
        Host.Run(0.1f);
        Assert.Equal((1f, false, "abcd"), (Time.timeScale, paused.activeSelf, typed.text));
    }

    [Fact]
    public void ReloadLevel()
    {
        // The scenes are passed as params: two empty entries, then index 2, which builds the
        // reload button.
        Host.Start(2, null, null, () => Add<RectTransform>("reload").gameObject.AddComponent<reloadlvl>());
        GameObject button = Host.Find("reload");
        reloadlvl reload = button.GetComponent<reloadlvl>();
        reload.OnPointerEnter(null);
        Assert.Equal(new Vector3(1f, 0.4f, 1f), button.transform.localScale);
        reload.OnPointerExit(null);
        Assert.Equal(new Vector3(0.9363424f, 0.3160156f, 0.9363424f), button.transform.localScale);
        // Reloading clears the objects and runs the scene's action again, so "reload" is found
        // again but as a new object.
        reload.OnPointerClick(null);
        Host.Frame();
        Assert.Equal(2, Scene);
        Assert.NotSame(button, Host.Find("reload"));
        Assert.NotNull(Host.Find("reload"));
    }

    [Fact]
    public void RestartGame()
    {
        Host.Start(3, new Action[4]);
        Animator grow = Add<Animator>("restart");
        restartGame restart = grow.gameObject.AddComponent<restartGame>();
        restart.OnPointerEnter(null);
        Assert.True(grow.GetBool("grow"));
        restart.OnPointerExit(null);
        Assert.False(grow.GetBool("grow"));
        // The click has loaded scene 0 by the end of the next frame.
        restart.OnPointerClick(null);
        Host.Frame();
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void SkipGuide()
    {
        Host.Start(1, new Action[2]);
        skipGuide guide = Add<skipGuide>("guide");
        Host.Frame();
        Assert.True(guide.gameObject.activeSelf);
        Host.Press(0);
        // Holding the mouse for five frames hides the guide.
        Host.Run(0.1f);
        Assert.False(guide.gameObject.activeSelf);
    }

    [Fact]
    public void NextMap()
    {
        Host.Start(1, new Action[3]);
        GameObject screen = new GameObject("loading screen");
        screen.SetActive(false);
        Image bar = Add<Image>("bar");
        ProgressBarLoading loader = Add<ProgressBarLoading>("loader", ("_loadingScreen", screen), ("_progressBar", bar));
        nextMapScript next = Add<nextMapScript>("next map", ("_SceneLoader", loader.gameObject));
        Host.Frame();
        // The rock is untagged, so no load starts and the loading screen stays hidden.
        next.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("rock"));
        Host.Run(0.2f);
        Assert.Equal(1, Scene);
        Assert.False(screen.activeSelf);

        Collider2D player = Add<Collider2D>("player");
        player.gameObject.tag = "Player";
        next.gameObject.SendMessage("OnTriggerEnter2D", player);
        // The trigger starts the load; the fill shows the progress of the frame before, so after
        // three frames it reads 0.5, and the fourth frame's progress of 1 loads scene 2.
        Host.Run(0.06f);
        Assert.True(screen.activeSelf);
        Assert.Equal(0.5f, bar.fillAmount);
        Host.Run(0.04f);
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void CameraYLock()
    {
        Host.Start(0, new Action[1]);
        Transform player = new GameObject("player").transform;
        player.position = new Vector3(3f, -2f, 0f);
        CinemachineVirtualCamera vcam = Add<CinemachineVirtualCamera>("vcam");
        vcam.Follow = player;
        vcam.transform.position = new Vector3(0f, 0f, -10f);
        vcam.gameObject.AddComponent<lockYaxis>();
        Host.Frame();
        // After one frame x follows the player, y is held at 10 and z keeps -10.
        Assert.Equal(new Vector3(3f, 10f, -10f), vcam.transform.position);
    }

    /// <summary>The inventory slot of levels 2 to 4, with a burst cloud to copy.</summary>
    static applyTexture Slot(params (string, object)[] fields)
    {
        // The original burst cloud carries the SpriteRenderer and Animator that Instantiate copies
        // into the clone the tests inspect.
        GameObject burstCloud = new GameObject("burst cloud");
        burstCloud.AddComponent<SpriteRenderer>();
        burstCloud.AddComponent<Animator>();
        Image image = Add<Image>("slot");
        image.gameObject.AddComponent<RectTransform>();
        image.gameObject.AddComponent<AudioSource>();
        applyTexture apply = image.gameObject.AddComponent<applyTexture>();
        // These fields are appended after the test's own and Host.Set applies them in order, so
        // they win over same-named ones; _default is a fresh sprite distinct from every quest
        // sprite.
        Host.Set(apply, fields.Append(("_slot1", image)).Append(("_burstCloud", burstCloud)).Append(("_default", new Sprite())).ToArray());
        return apply;
    }
}
