/*
 * Plays one of four clips on a shared AudioSource, one method per game event; Awake puts the
 * newest instance in the static Instance, so each scene's new SoundManager replaces the previous
 * one.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource audioSource;
    public AudioClip suaraBenar; // Buah benar masuk
    public AudioClip suaraSalah; // Buah salah masuk
    public AudioClip suaraSambung; // Kabel tersambung
    public AudioClip suaraTombol; // Tombol ditekan

    void Awake()
    {
        Instance = this;
    }

    public void Sbenar()
    {
        audioSource.PlayOneShot(suaraBenar);
    }

    public void Ssalah()
    {
        audioSource.PlayOneShot(suaraSalah);
    }

    public void Ssambung()
    {
        audioSource.PlayOneShot(suaraSambung);
    }

    public void MencetTombol()
    {
        audioSource.PlayOneShot(suaraTombol);
    }
}
