/*
 * Per-wire data: the match color, the connection flag, and two light objects.
 */
using UnityEngine;

public class UnpowerWireStats : MonoBehaviour
{

    public Color objectColor;
    public bool connected;
    public GameObject poweredLight;
    public GameObject UnpoweredLight;
}
