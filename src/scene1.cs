/*
 * Plays the opening splash, then loads the next scene in the build order. Start hides the
 * background, logo and text, and fades the background in first. The logo and text begin fading in
 * 3.5 seconds later. After another 4.5 seconds the background fades out, and 2.5 seconds after
 * that the logo and text fade out. The next scene loads 13 seconds after start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene1 : MonoBehaviour {

    public Image jackBg;
    public Image logoCompany;
    public Text text1;

    IEnumerator Start()
    {

        jackBg.canvasRenderer.SetAlpha(0);
        logoCompany.canvasRenderer.SetAlpha(0);
        text1.canvasRenderer.SetAlpha(0);

        fadeIn();
        yield return new WaitForSeconds(3.5f);

        fadeIn1();
        // Both start together, so the logo and text appear in step with each other.
        fadeIn2();  
        yield return new WaitForSeconds(4.5f);

        fadeOut();
        yield return new WaitForSeconds(2.5f);

        fadeOut1();
        fadeOut2();   

        yield return new WaitForSeconds(2.5f);
        Application.LoadLevel(SceneManager.GetActiveScene().buildIndex + 1);

    }

    public void fadeIn()
    {
        jackBg.CrossFadeAlpha(1.5f, 5.5f, false);
    }

    public void fadeOut()
    {
        jackBg.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn1()
    {
        logoCompany.CrossFadeAlpha(1.5f, 5.5f, false);
    }

    public void fadeOut1()
    {
        logoCompany.CrossFadeAlpha(0.0f, 2.5f, false);
    }

    public void fadeIn2()
    {
        text1.CrossFadeAlpha(1.5f, 5.5f, false);
    }

    public void fadeOut2()
    {
        text1.CrossFadeAlpha(0.0f, 2.5f, false);
    }



}
