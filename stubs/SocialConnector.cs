// Stand-in for the SocialConnector plug-in, the phone's share sheet: prints what is shared.
using System;

namespace SocialConnector
{
    public class SocialConnector
    {
        public static void Share(string text, string url)
        {
            Console.WriteLine("share " + text + " " + url);
        }
    }
}
