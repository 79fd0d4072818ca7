/*
 * Types message[0] into myText one character every letterPause seconds; Start sets that to 0.1,
 * overriding the inspector value. Update mirrors the partial text every frame. Once the message is
 * complete, dr_lips is reset and stopped before heart_surgery_script.text_out is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayingText_heart : MonoBehaviour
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
            // This is true only on the final character. An empty message skips the loop, and the
            // scene never advances.
            if (currentWord.Length == message[i].Length)
            {
                // Rebind followed by disabling leaves the lips in their default pose instead of
                // freezing them mid-frame.
                GameObject.Find("dr_lips").GetComponent<Animator>().Rebind();
                GameObject.Find("dr_lips").GetComponent<Animator>().enabled = false;
                heart_surgery_script.instance.text_out();
            }
        }
        yield return 0;
    }
}
