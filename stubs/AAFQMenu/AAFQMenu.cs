// Stand-in for the AAFQMenu debug menu: only the flag the scripts set; it changes nothing. Not the
// plug-in; see README.
using UnityEngine;

public class AAFQMenu : MonoBehaviour
{
    public static bool debugRaycast;
}
