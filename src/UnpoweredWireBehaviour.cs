/*
 * Runs on a wire end that is waiting for power. When a powered wire of the same color touches it,
 * both wires are marked connected and Main's count rises by one. When that wire leaves, both are
 * cleared and the count drops by one. Each frame, the two light objects follow the connected flag.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UnpoweredWireBehaviour : MonoBehaviour
{

    private UnpowerWireStats unpowerWireS;
    // Start is called before the first frame update
    void Start()
    {
        // UnpowerWireStats must be on the same object, because every other method reads it.
        unpowerWireS = gameObject.GetComponent<UnpowerWireStats>();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.GetComponent<PowerWireStats>())
        {
            PowerWireStats powerWireS = collision.GetComponent<PowerWireStats>();
            if (powerWireS.objectColor == unpowerWireS.objectColor)
            {
                powerWireS.connected = true;
                unpowerWireS.connected = true;
                // Hands this end's position to the powered wire.
                powerWireS.connectedPosition = gameObject.transform.position;
                if (powerWireS.connected == true && unpowerWireS.connected == true)
                {
                    Main.instance.SwitchChange(1);
                    SoundManager.Instance.Ssambung();
                }
            }
           

        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        // Only a same-colored wire undoes the count, matching the +1 in OnTriggerEnter2D.
        if (collision.GetComponent<PowerWireStats>() && collision.GetComponent<PowerWireStats>().objectColor == unpowerWireS.objectColor)
        {
            collision.GetComponent<PowerWireStats>().connected = false;
            unpowerWireS.connected = false;
            Main.instance.SwitchChange(-1);
            
        }
    }
    // Update is called once per frame
    void Update()
    {
        ManageLight();
    }

    void ManageLight()
    {
        if (unpowerWireS.connected == true)
        {
            unpowerWireS.poweredLight.SetActive(true);
            unpowerWireS.UnpoweredLight.SetActive(false);
        }
        else
        {
            unpowerWireS.poweredLight.SetActive(false);
            unpowerWireS.UnpoweredLight.SetActive(true);
        }
    }
}
