// Does the engine's host part: loads the title, then plays through to the restored colours of
// level 1 as a player would, printing after each step what a player sees change.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Each step acts as the engine or the player would, through Host calls or by calling a script's
// pointer and trigger handlers directly, and then Show prints only what changed since the previous
// Show. The dictionary keeps, for each object, the last printed state string and how many clips
// its AudioSource had played. Show compares against it, so unchanged objects stay silent and each
// new sound is printed once.
Dictionary<GameObject, (string state, int sounds)> seen = new Dictionary<GameObject, (string, int)>();

Host.Start(0, Scenes.Build);
Host.Frame();
Show("The title screen");
GameObject start = Host.Find("start");
start.GetComponent<IPointerEnterHandler>().OnPointerEnter(new PointerEventData());
Click(start);
Show("Hover and click start");
// Frames run one at a time until the loading screen appears, so no fixed time for the glitches is
// assumed.
while (!Host.Find("loading screen").activeSelf)
{
    Host.Frame();
}
Show("The glitches have played");
while (SceneManager.GetActiveScene().buildIndex == 0)
{
    Host.Frame();
}
// The load happens at the end of a frame, so one more frame lets level 1's behaviours run Start.
Host.Frame();
Show("Level 1");
Host.Find("kids trigger").SendMessage("OnTriggerEnter2D", Host.Find("player").GetComponent<Collider2D>());
Host.Frame();
Show("The player walks up to the kids");
// The screen centre maps to world (0, 0), where the speak icon's collider lies.
Input.mousePosition = new Vector3(960f, 540f, 0f);
Click(null);
Show("Click on the speak icon");
Host.Run(2f);
Show("The kids' description is typed");
Click(Host.Find("- yes -"));
Show("Click on \"- yes -\"");
GameObject slot = Host.Find("slot");
// With the cloud sprite in the slot, the later click on the slot applies the cloud; in CloudQuest,
// a click on the default sprite spawns nothing.
slot.GetComponent<Image>().sprite = Scenes.Cloud;
slot.GetComponent<applyTexture>().hasCloud();
Host.Frame();
Show("The cloud is picked up");
slot.GetComponent<IPointerEnterHandler>().OnPointerEnter(new PointerEventData());
Show("Hover the slot");
Click(slot);
Show("Click the slot");
// 0.98 s is 49 frames.
Host.Run(0.98f);
Show("The colours come back");

// A mouse click: the button goes down for a frame, and the object under it gets the click.
void Click(GameObject target)
{
    Host.Press(0);
    // A null target skips the handler, so only scripts that poll the mouse see the click.
    target?.GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData());
    Host.Frame();
    Host.Release(0);
}

void Show(string step)
{
    Console.WriteLine($"== {step} (scene {SceneManager.GetActiveScene().buildIndex})");
    foreach (GameObject o in Host.Objects)
    {
        string state = o.activeSelf ? "shown" : "hidden";
        if (o.GetComponent<Text>() is Text text)
        {
            state += $", text \"{text.text.Replace("\n", " | ")}\"";
        }
        if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
        {
            state += $", alpha {sprite.color.a:0.00}";
        }
        AudioSource source = o.GetComponent<AudioSource>();
        int sounds = source?.played.Count ?? 0;
        // An object not yet seen gets the default (null, 0), so its state is printed and all its
        // clips are listed.
        seen.TryGetValue(o, out (string state, int sounds) before);
        if (before.state != state)
        {
            Console.WriteLine($"   {o.name}: {state}");
        }
        for (int i = before.sounds; i < sounds; i++)
        {
            Console.WriteLine($"   {o.name} plays {source.played[i].name}");
        }
        seen[o] = (state, sounds);
    }
}
