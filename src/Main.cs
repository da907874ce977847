using UnityEngine;

public class Main : MonoBehaviour
{
    public static Main instance;

    // Menghitung kabel yang tersambung; TargetScore-nya = jumlah kabel di level ini
    public TugasManager tugasManager;

    void Awake()
    {
        instance = this;
    }

    public void SwitchChange(int points)
    {
        // Passes points straight on; Main keeps no count of its own.
        tugasManager.UpdateScore(points); // Semua kabel tersambung: menang seperti level sortir
    }
}
