// Stand-in for the UniTwitter plug-in: prints the tweet.
using System;

public class UniTwitter
{
    public static void Share(string text)
    {
        Console.WriteLine("tweet " + text);
    }
}
