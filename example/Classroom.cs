// The engine's part: loads the classroom scene for GameManager, as Unity would from the scene file.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Classroom
{
    //シーンで最初は隠れているオブジェクト
    private static readonly string[] HIDDEN = {
        "panelBlackLight", "panelBlackBack", "imageMenu", "imageHelp", "imageHint", "buttonBack", "buttonMessage",
        "buttonGetItem", "imageEraser", "buttonDropLockerKey", "imageKickedBall", "imageWater", "imageEmptyBucket",
        "imageLockerOpen", "textWindow", "buttonLightEffect" };

    //シーンを読み込み、最初のフレームの前に GameManager の Start を呼ぶ
    public static GameManager Load()
    {
        // Building the scene makes the stubs print every object hidden and every slot disabled;
        // TextWriter.Null keeps that off the screen, and the writer restored below lets Start's
        // own output through.
        TextWriter screen = Console.Out;
        Console.SetOut(TextWriter.Null);
        new GameObject("AudioManager").AddComponent<AudioManager>();
        new GameObject("SceneNavigator").AddComponent<SceneNavigator>();
        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
        // Every public GameObject, Sprite and array-of-those field gets a fresh object named after
        // the field; arrays keep the length of the array the field already holds, so elements are
        // named like colorSwitch[0].
        foreach (FieldInfo field in typeof(GameManager).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(game, Place(field.Name));
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(game, new Sprite { name = field.Name });
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                GameObject[] list = (GameObject[])field.GetValue(game);
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = Place(field.Name + "[" + i + "]");
                }
            }
            else if (field.FieldType == typeof(Sprite[]))
            {
                Sprite[] list = (Sprite[])field.GetValue(game);
                for (int i = 0; i < list.Length; i++)
                {
                    list[i] = new Sprite { name = field.Name + "[" + i + "]" };
                }
            }
        }
        // Set after the loop, which fills no string fields.
        game.android_Reward = "android-reward-unit";
        game.ios_Reward = "ios-reward-unit";
        // Every slot starts disabled, and Select ignores disabled slots, so an item can only be
        // chosen once the game enables its slot.
        foreach (GameObject slot in game.toggleItemList)
        {
            slot.GetComponent<Toggle>().interactable = false;
        }
        Console.SetOut(screen);
        // Start is private, so it is found by reflection; it must come after every field is
        // filled, because restoring saved progress acts on those objects.
        typeof(GameManager).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, null);
        return game;
    }

    static GameObject Place(string name)
    {
        GameObject placed = new GameObject(name);
        // For example imageItemList[3] and imageCorrectMark2_3 start hidden by their prefix, while
        // buttonZoukin stays shown.
        if (Array.IndexOf(HIDDEN, name) >= 0 || name.StartsWith("imageCorrectMark") || name.StartsWith("imageItemList"))
        {
            placed.SetActive(false);
        }
        return placed;
    }

    //アイテム欄は１つのトグルグループ：押した欄だけがオンになり、オンの欄を押すとオフになる
    public static void Select(GameManager game, int slot)
    {
        Toggle toggle = game.toggleItemList[slot].GetComponent<Toggle>();
        // A disabled slot ignores the tap and leaves every toggle as it was.
        if (!toggle.interactable)
        {
            return;
        }
        // Read before the loop clears every toggle, the tapped one included: tapping an on slot
        // gives false, so all end off, while tapping an off slot turns it on and every other slot
        // off.
        bool on = !toggle.isOn;
        foreach (GameObject other in game.toggleItemList)
        {
            other.GetComponent<Toggle>().isOn = false;
        }
        toggle.isOn = on;
    }
}
