/*
 * Holds a string ID and three text fields, KO, EN and JP, set in the inspector.
 */
using UnityEngine;

public class GameWord : MonoBehaviour {

    public string ID;
    public string KO;
    public string EN;
    public string JP;
}
