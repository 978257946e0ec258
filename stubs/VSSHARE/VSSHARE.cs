// Stand-in for the VSSHARE screenshot-sharing plug-in: prints the request; nothing is captured or
// shared. Not the plug-in; see README.
using System;
using UnityEngine;

namespace TalroDor.SharingSystem
{
    public class VSSHARE : MonoBehaviour
    {
        public static void DOTakeScreenShot()
        {
            Console.WriteLine("[VSSHARE] screenshot");
        }
    }
}
