using UnityEngine;
using TMPro;

public class GameTimer : MonoBehaviour
{
    public float waktuMulai = 60f; // Waktu hitung mundur dalam detik
    public TMP_Text timerText; // Teks sisa waktu
    public int finalTime; // Sisa waktu saat timer dihentikan

    private float sisaWaktu;
    private bool isRunning = true;

    void Start()
    {
        sisaWaktu = waktuMulai;
        // Shows the start value before any Update, e.g. "60".
        Kurangi(0);
    }

    void Update()
    {
        if (isRunning)
        {
            Kurangi(Time.deltaTime); // Diam saat timeScale = 0
        }
    }

    // Mengurangi waktu saat buah salah masuk
    public void ReduceTime(int detik)
    {
        Kurangi(detik);
    }

    // Menghentikan timer dan menyimpan sisa waktu untuk bintang
    public void StopTimer()
    {
        isRunning = false;
        // Truncates: 49.75 s left stores 49.
        finalTime = (int)sisaWaktu;
    }

    void Kurangi(float detik)
    {
        // Runs even after StopTimer, so a late penalty changes the display but not finalTime.
        sisaWaktu -= detik;
        if (sisaWaktu <= 0)
        {
            sisaWaktu = 0;
            isRunning = false; // Waktu habis
        }
        timerText.text = ((int)sisaWaktu).ToString();
    }
}
