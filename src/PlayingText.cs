/*
 * Shows a typewriter effect using only message[0], because i never changes. The coroutine appends
 * one character every letterPause seconds, and Update copies the partial text into myText each
 * frame. When the full message is showing, it hands off to stomac_surgery_script.text_out and
 * stops the dr_lips animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayingText : MonoBehaviour
{

    public string[] message;
    string currentWord;
    public float letterPause;
    public Text myText;
    public GameObject OkButton;

    int i = 0;

    // Use this for initialization
    void Start()
    {
        letterPause = 0.1f;
        StartCoroutine(TypeText());
    }

    // Update is called once per frame
    void Update()
    {
        myText.text = currentWord;
    }
    IEnumerator TypeText()
    {
        print("TypeText Called");
        foreach (char letter in message[i].ToCharArray())
        {
            yield return new WaitForSeconds(letterPause);
            currentWord += letter;
            // This check passes on the last character. An empty message never enters the loop, so
            // text_out is never called.
            if (currentWord.Length == message[i].Length)
            {
                stomac_surgery_script.instance.text_out();
                // Rebind resets the lips to their first pose before the animator is switched off.
                GameObject.Find("dr_lips").GetComponent<Animator>().Rebind();
                GameObject.Find("dr_lips").GetComponent<Animator>().enabled = false;
            }
            yield return new WaitForSeconds(0f);
        }
    }
}
