// The engine's part: starts the classroom scene and passes on the player's taps, one command a line from standard input.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    public static void Main()
    {
        GameManager game = Classroom.Load();
        string line;
        // Reads until standard input ends and ReadLine returns null.
        while ((line = Console.ReadLine()) != null)
        {
            if (!Tap(game, line.Trim()))
            {
                Console.WriteLine("unknown command: " + line);
            }
        }
    }

    //HANDLER [N] / type left|right TEXT / select N
    static bool Tap(GameManager game, string line)
    {
        // At most three parts, so typed text keeps its spaces: type left 1 1 gives type, left and
        // 1 1.
        string[] words = line.Split(' ', 3);
        int number = 0;
        // A number counts only when the line has exactly two words, so select 2 x has none and is
        // reported unknown.
        bool hasNumber = words.Length == 2 && int.TryParse(words[1], out number);
        if (words[0] == "type" && words.Length == 3 && (words[1] == "left" || words[1] == "right"))
        {
            InputField field = (words[1] == "left" ? game.inputFieldLeftAnswer : game.inputFieldRightAnswer).GetComponent<InputField>();
            // Text for a disabled field is dropped, yet the line still counts as a known command.
            if (field.interactable)
            {
                field.text = words[2];
                game.ChangeBoardAnswer();
            }
            return true;
        }
        if (words[0] == "select")
        {
            if (!hasNumber || number < 0 || number >= game.toggleItemList.Length)
            {
                return false;
            }
            Classroom.Select(game, number);
            return true;
        }
        // Any other first word must match exactly a public instance method declared on GameManager
        // itself; inherited methods are not found.
        MethodInfo handler = typeof(GameManager).GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
        if (handler == null)
        {
            return false;
        }
        ParameterInfo[] parameters = handler.GetParameters();
        // A handler without parameters takes only a bare command, so PushButtonBack 1 matches no
        // case and is reported unknown.
        if (parameters.Length == 0 && words.Length == 1)
        {
            handler.Invoke(game, null);
            return true;
        }
        // The range check uses colorSwitch or arrowSwitch by handler name and textSwitch for every
        // other int handler, so an out-of-range number never reaches the handler.
        if (parameters.Length == 1 && parameters[0].ParameterType == typeof(int) && hasNumber)
        {
            //シーンにない番号のボタンは押せない
            GameObject[] buttons = words[0] == "PushButtonColorSwitch" ? game.colorSwitch
                : words[0] == "PushButtonArrowSwitch" ? game.arrowSwitch : game.textSwitch;
            if (number < 0 || number >= buttons.Length)
            {
                return false;
            }
            handler.Invoke(game, new object[] { number });
            return true;
        }
        return false;
    }
}
