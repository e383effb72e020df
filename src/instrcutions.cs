/*
 * Plays a timed sequence of instruction texts, then loads the next scene in the build order. Start
 * hides all seven texts and fades them in and out one after another. Texts 3, 4, 5, 7 and 6 each
 * fade in at the same moment the previous one starts fading out. Text 6 also plays the gulat clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class instrcutions : MonoBehaviour {
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;
    public Text text7;

    public AudioClip gulat;
    private AudioSource gulatAs;

  

    // Use this for initialization
    IEnumerator Start()
    {

        gulatAs = GetComponent<AudioSource>();
   

        // Alpha is set to zero first so every CrossFadeAlpha starts from invisible.
        text1.canvasRenderer.SetAlpha(0);
        text2.canvasRenderer.SetAlpha(0);
        text3.canvasRenderer.SetAlpha(0);

        text4.canvasRenderer.SetAlpha(0);
        text5.canvasRenderer.SetAlpha(0);
        text6.canvasRenderer.SetAlpha(0);
        text7.canvasRenderer.SetAlpha(0);


        fadeIn1();
        // Each fade-in takes 3.5 seconds, so this wait leaves the text fully shown for 1 second
        // before it fades out.
        yield return new WaitForSeconds(4.5f);

        fadeOut1();
        yield return new WaitForSeconds(1.5f);

        fadeIn2();
        yield return new WaitForSeconds(4.5f);

        // From here on there is no gap between texts, so the fade-out of one overlaps the fade-in
        // of the next.
        fadeOut2();


        fadeIn3();
        yield return new WaitForSeconds(4.5f);

        fadeOut3();

        fadeIn4();
        yield return new WaitForSeconds(4.5f);

        fadeOut4();


        fadeIn5();
        yield return new WaitForSeconds(5.5f);

        fadeOut5();

        // The order shown is 5, then 7, then 6.
        fadeIn7();
        yield return new WaitForSeconds(4.5f);


        fadeOut7();

        fadeIn6();
        yield return new WaitForSeconds(3.5f);

        fadeOut6();

        // The waits add up to 35.5 seconds, from 4.5 + 1.5 + 4.5 + 4.5 + 4.5 + 5.5 + 4.5 + 3.5 +
        // 2.5, before the next build index is loaded.
        yield return new WaitForSeconds(2.5f);
        Application.LoadLevel(SceneManager.GetActiveScene().buildIndex + 1);

    }

    public void fadeIn1()
    {
        text1.CrossFadeAlpha(1.5f, 3.5f, false);
    }

    public void fadeOut1()
    {
        text1.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn2()
    {
        text2.CrossFadeAlpha(1.5f, 3.5f, false);
    }

    public void fadeOut2()
    {
        text2.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn3()
    {
        text3.CrossFadeAlpha(1.5f, 3.5f, false);
    }

    public void fadeOut3()
    {
        text3.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn4()
    {
        text4.CrossFadeAlpha(1.5f, 3.5f, false);
    }

    public void fadeOut4()
    {
        text4.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn5()
    {
        text5.CrossFadeAlpha(1.5f, 3.5f, false);
    }

    public void fadeOut5()
    {
        text5.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn6()
    {
        gulatAs.clip = gulat;
        // PlayOneShot plays the clip it is given, whatever clip was assigned to the source.
        gulatAs.PlayOneShot(gulat);
        text6.CrossFadeAlpha(1.5f, 3.5f, false);
        
    }

    public void fadeOut6()
    {
        text6.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn7()
    {
        text7.CrossFadeAlpha(1.5f, 3.5f, false);
    }

    public void fadeOut7()
    {
        text7.CrossFadeAlpha(0.0f, 2.5f, false);
    }
}
