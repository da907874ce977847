/*
 * Pauses the game by setting time scale to zero at start.
 */
using UnityEngine;

public class VictoryCanvas : MonoBehaviour
{
    void Start()
    {
        // Menghentikan waktu game
        Time.timeScale = 0f;
    }

   

 
    void Update()
    {
        
    }
}
