/*
 * Types message[0] into myText one character every letterPause seconds; Start sets that to 0.1,
 * overriding the inspector value. Update writes currentWord to the text every frame. When the last
 * character lands, it calls knee_surgery_script.text_out and stops the dr_lips animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayingText_knee : MonoBehaviour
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
            // This is reached only once, on the last letter. An empty message never triggers the
            // hand-off.
            if (currentWord.Length == message[i].Length)
            {
                knee_surgery_script.instance.text_out();
                // Rebind resets the lips to their default pose before the animator is switched
                // off.
                GameObject.Find("dr_lips").GetComponent<Animator>().Rebind();
                GameObject.Find("dr_lips").GetComponent<Animator>().enabled = false;
            }
        }
        yield return 0;
    }
}
