/*
 * Holds a wire's colour, connection flag and connected position for other scripts.
 */
using UnityEngine;

public class PowerWireStats : MonoBehaviour
{

    public Color objectColor;
    public bool connected;
    public Vector3 connectedPosition;
}
