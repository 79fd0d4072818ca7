/*
 * Types message[0] into myText one character every letterPause seconds; Start sets that to 0.1,
 * overriding the inspector value. Update copies the text every frame. When typing completes, it
 * calls mom_operation_script.text_out, which moves the scene on to the checkup, and stops dr_lips.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayingText_mom : MonoBehaviour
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
            // This is true only after the last character. An empty message leaves the story screen
            // in place, because text_out is never called.
            if (currentWord.Length == message[i].Length)
            {
                mom_operation_script.instance.text_out();
                // Rebind puts the lips back to their default pose, so disabling the animator does
                // not freeze them mid-frame.
                GameObject.Find("dr_lips").GetComponent<Animator>().Rebind();
                GameObject.Find("dr_lips").GetComponent<Animator>().enabled = false;
            }
        }
        yield return 0;
    }
}
