using UnityEngine;
using TMPro;



public class TempatSortir1 : MonoBehaviour
{
    private TugasManager _tugasManager;
    private GameTimer _gameTimer;
    public int KurangAngka = 10;
   
    public GameObject reduceTimerAngka; // Prefab UI untuk menampilkan angka pengurangan waktu


    void Start()
    {
        // Requires a GameObject named "ScoreManager" with a TugasManager. Find returns null
        // otherwise, and GetComponent then throws.
        _tugasManager = GameObject.Find("ScoreManager").GetComponent<TugasManager>();
        _gameTimer = FindObjectOfType<GameTimer>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Pisang"))
        {
            // Each "Pisang" adds one point; the item itself is not removed here.
            _tugasManager.UpdateScore(1);
            SoundManager.Instance.Sbenar();
           
        }
        else if (collision.gameObject.CompareTag("Stoberi"))
        {
            // With the default KurangAngka of 10, this takes 10 off the timer and the popup reads
            // "- 10".
            _gameTimer.ReduceTime(KurangAngka);

            // Menampilkan animasi pengurangan waktu
            Vector3 spawnPosition = new Vector3(0, 0, 0); // Menempatkan di dalam Canvas
            // Spawned at world origin with no parent. The prefab needs a TMP_Text child, or the
            // next line throws.
            GameObject reduceTimerObject = Instantiate(reduceTimerAngka, spawnPosition, Quaternion.identity);

            // Mendapatkan komponen TMP_Text dan mengatur teksnya
            TMP_Text reduceTimerText = reduceTimerObject.GetComponentInChildren<TMP_Text>();
            reduceTimerText.text = "- " + KurangAngka;

            // Buat suara ketika kurangHitungmundur begitu
             SoundManager.Instance.Ssalah();
        }
    }
}
