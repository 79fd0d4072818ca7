// The start: plays the host's part for the game's first scene, the main menu. It creates the
// objects that mainmenu_script uses, runs the engine's frames through the intro, presses Play as
// the button would and prints what came of it.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

var menu = new GameObject("main_menu").AddComponent<mainmenu_script>();
menu.ambulance = new GameObject("ambulance");
menu.full_ambulance = new GameObject("full_ambulance");
menu.ambulance_back = new GameObject("ambulance_back");
menu.ambulance_front = new GameObject("ambulance_front");
menu.ambulance_back.SetActive(false);
menu.ambulance_front.SetActive(false);
menu.nurse = new GameObject("nurse");
new GameObject("tyres").AddComponent<Animator>();
new GameObject("strecher").AddComponent<Animator>().enabled = false;
new GameObject("mainmenu");
var play = new GameObject("play");
play.AddComponent<Animator>().enabled = false;
play.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
var click = new GameObject("click_1").AddComponent<AudioSource>();

Host.Run(10f);
Console.WriteLine("ambulance at " + menu.ambulance.transform.localPosition);
Console.WriteLine("nurse at " + menu.nurse.transform.localPosition);
Console.WriteLine("stretcher under " + GameObject.Find("strecher").transform.parent.name);
Console.WriteLine("play button scale " + play.transform.localScale + ", animating: " + play.GetComponent<Animator>().enabled);

menu.PlayButton();
Console.WriteLine("click played: " + click.isPlaying);
Console.WriteLine("active scene: " + SceneManager.GetActiveScene().name);
