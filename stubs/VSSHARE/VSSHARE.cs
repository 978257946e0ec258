// Stand-in for the VSSHARE screenshot-sharing plug-in: records the request; nothing is captured or
// shared. Not the plug-in; see README.
using System;
using UnityEngine;

namespace TalroDor.SharingSystem
{
    public class VSSHARE : MonoBehaviour
    {
        /// <summary>How many screenshots were asked for since the last Engine.Reset.</summary>
        public static int ShotCount;

        static VSSHARE()
        {
            Engine.Resetting += () => ShotCount = 0;
        }

        public static void DOTakeScreenShot()
        {
            ShotCount++;
            Console.WriteLine("[VSSHARE] screenshot");
        }
    }
}
