/*
 * Runs the heart level through its three stages: the timed patient story, the checkup with
 * injection, oxygen and ECG, and the operation from the marker line to the bandage and the next
 * button. The story test lets heart_surgery_script run on its own timer. The later tests disable
 * it and call its handlers directly, while Drop, Hold and Run move tools onto collider zones and
 * advance time. Each stage is judged by the scene and canvas objects that are active or inactive
 * when it ends.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeartTests : SceneTest
{
    static readonly Vector3 Down = new Vector3(0f, -10f, 0f);
    /// <summary>
    /// The five ECG colours. Each string names a zone and is also used as a tag and as the prefix
    /// of that colour's pad and wire objects.
    /// </summary>
    static readonly string[] Colours = { "green", "red", "blue", "light_green", "orange" };

    [Fact]
    public void StoryOpensTheCheckupWithTheInjection()
    {
        Script<heart_surgery_script>();
        Make("cough_s", "Canvas", "dr_lips", "voice_text", "animated_injection", "doctor_text/words");
        var words = O("words").AddComponent<PlayingText_heart>();
        words.message = new[] { "Breathe" };
        words.myText = O("words").GetComponent<Text>();
        Inactive("doctor_text", "checkup_scene", "checkup_canvas");
        O("animated_injection").GetComponent<BoxCollider>().enabled = false;

        // After eight seconds the typed doctor line is complete. Four more seconds end the story,
        // show the checkup scene and canvas, and leave the injection at local y -4.32 and live.
        Host.Run(8f);
        Assert.Equal("Breathe", words.myText.text);
        Host.Run(4f);
        Assert.True(O("checkup_scene").activeSelf);
        Assert.True(O("checkup_canvas").activeSelf);
        Assert.False(O("heart_patient_Story").activeSelf);
        Assert.Equal(-4.32f, O("animated_injection").transform.localPosition.y, 3);
        Assert.True(Live("animated_injection"));
    }

    [Fact]
    public void CheckupEndsInTheOperation()
    {
        var heart = Script<heart_surgery_script>();
        // Disabled so the script's own timed story does not run. The checkup moves forward only
        // through drops, Run and direct handler calls.
        heart.enabled = false;
        Make(Colours);
        Make("injection_colider", "oxygen_colider", "ecg_machine/wave", "animated_injection", "bp_indicator",
            "hand_indicator", "injection_mask", "click_1", "click_2", "oxygen_mask", "oxygen_mask_pipe",
            "oxygen_machine_button", "scale_layer", "mask_particle", "oxygen_s", "oxygen_machine", "tray", "particle_s",
            "ecg_s", "ecg_machine_button", "report");
        foreach (var colour in Colours)
        {
            Make(colour + "_pad", colour + "_wire");
            // The zone and its pad share the colour as their tag, so each pad carries the same tag
            // as the zone it is dropped on below.
            O(colour).tag = O(colour + "_pad").tag = colour;
        }
        Add<heart_checkup_parts_collision>(Colours);
        Add<heart_checkup_parts_collision>("injection_colider", "oxygen_colider");
        Add<Drag1_heart>(Colours.Select(c => c + "_pad").Concat(Colours.Select(c => c + "_wire")).ToArray());
        Add<Drag1_heart>("animated_injection", "oxygen_mask", "oxygen_mask_pipe");
        Inactive("wave", "ecg_machine", "ecg_machine_scene", "heart_surgery", "heart_surgery_canvas");
        O("oxygen_mask").GetComponent<BoxCollider>().enabled = false;

        // After the injection lands on its collider, it must still accept a press 1.5 seconds
        // later. Releasing it then takes it out of play.
        Drop("animated_injection", "injection_colider");
        Host.Run(1.5f);
        Assert.True(Host.Press(O("animated_injection"), O("animated_injection").transform.position));
        Host.Release();
        Assert.False(Live("animated_injection"));
        Drop("oxygen_mask", "oxygen_colider");
        Host.Run(1.5f);
        Drop("oxygen_mask_pipe", "oxygen_colider");
        Host.Run(1.5f);
        // The oxygen machine button is called only after both mask and pipe are placed. The 13
        // seconds that follow run until the ECG stage opens.
        heart.oxygen_machine_button_func();
        Host.Run(13f);
        Assert.True(O("ecg_machine_scene").activeSelf);
        // The ECG machine is expected active once all five pads are placed and 2.5 seconds have
        // passed. The wires then go onto the same colour zones.
        foreach (var colour in Colours) Drop(colour + "_pad", colour);
        Host.Run(2.5f);
        Assert.True(O("ecg_machine").activeSelf);
        foreach (var colour in Colours) Drop(colour + "_wire", colour);
        Host.Run(1.5f);
        // Switching the ECG on starts the last timed step. Thirteen seconds later the operation
        // scene and canvas have replaced the checkup ones.
        heart.ecg_on_machine_func();
        Host.Run(13f);

        Assert.True(O("heart_surgery").activeSelf);
        Assert.True(O("heart_surgery_canvas").activeSelf);
        Assert.False(O("checkup_scene").activeSelf);
        Assert.False(O("checkup_canvas").activeSelf);
    }

    [Fact]
    public void OperationEndsWithTheNextButton()
    {
        var heart = Script<heart_surgery_script>();
        heart.enabled = false;
        // Sixteen bone segments, eight leg stitches and six chest stitches, named with the
        // numbered pattern Unity gives duplicated objects.
        var segments = Enumerable.Range(0, 16).Select(i => "grander_cut (" + i + ")").ToArray();
        var legStitches = Enumerable.Range(0, 8).Select(i => "stich (" + i + ")").ToArray();
        var chestStitches = Enumerable.Range(0, 6).Select(i => "chest_stich (" + i + ")").ToArray();
        string[] zones = { "line_colider", "tray", "line1", "yellow_cut_vain", "tray2", "open_body_heart", "heartbeat",
            "chest_colider" };
        string[] strokes = { "marker_with_mask", "cutter_with_mask", "marker_with_mask_leg", "cutter_with_mask_leg",
            "sticher_drag", "chest_sticher_drag", "cottontool_with_mask", "bandage_with_mask" };
        Make(segments);
        Make(legStitches);
        Make(chestStitches);
        Make(zones);
        Make(strokes);
        Make("click_1", "click_2", "marker_button", "marker_icon/marker_tool", "operation_indicator", "cutter_button",
            "cutter_icon/cutter_tool", "cutter_tool_s", "grander_icon/grander_tool", "operation_indicator2",
            "open_body_bones", "cut_marker", "cut_knife", "cut_knife2", "leg_operation_indicator", "van_cutting_area",
            "stich_layer", "sticher_icon", "sticheer", "stitch_s", "vain_in_tray/place_vain", "tray3",
            "pin_icon/pin_tool", "particle_s", "firstaid_indicator", "pin_1", "pin_2", "pin_3", "pin_4", "pin_22",
            "pin_33", "mesh_small", "mesh_large", "fat1", "fat2", "clot_indicator", "shock_icon/shock_tool", "electric_s",
            "firstaid_indicator1", "shock_animation", "chest_indicator", "open_body_bones1", "cuts_and_tool",
            "chest_stich_layer", "cut1", "opner_tool_11", "opner_tool_22", "opner_tool_33", "opner_tool_44",
            "chest_stiches_icon", "chest_sticher_tool", "cotton_tool", "medicen_mask", "medicen_png", "medicen_icon",
            "bandage_icon", "bandage_mask", "bandag_png", "marker_s", "knife_s", "rubbing_s", "line", "cut_mask",
            "cut_mask_leg", "leg_cut1 (0)", "rightopen_tool", "leftopen_tool", "line_mask_leg", "next_button_func",
            "final_S", "endpar");
        foreach (var segment in segments) O(segment).tag = "grander_cut";
        foreach (var stitch in chestStitches) O(stitch).tag = "chest_stiches";
        O("chest_sticher_tool").tag = "chest_stiches";
        Add<heart_operation_parts_collision>(zones);
        Add<heart_operation_parts_collision>(segments);
        Add<heart_operation_parts_collision>(chestStitches);
        Add<Marker_Script_heart>(strokes);
        Add<Drag1_heart>("marker_icon", "cutter_icon", "grander_icon", "cut_marker", "cut_knife", "cut_knife2",
            "sticher_icon", "vain_in_tray", "pin_icon", "shock_icon", "open_body_bones1", "chest_stiches_icon",
            "cotton_tool", "bandage_icon");
        Inactive("vain_cutting_scene", "clot_scene", "mesh_button", "bandage_button");

        // Each tool is chosen with its button handler and a sprite index before it is dropped: the
        // marker uses 3 and the cutter 4. The later check on cut_knife2 expects cutter_sprites[4],
        // so the chosen cutter sprite carries over to the vein scene.
        heart.marker_button_func();
        heart.marker_button_sprite(3);
        Drop("marker_tool", "line_colider");
        Host.Run(1.5f);
        Hold("marker_with_mask", Down);
        At("marker_icon", -2.756f, 0.259f);
        heart.cutter_button_func();
        heart.cutter_button_sprite(4);
        Drop("cutter_tool", "line_colider");
        Host.Run(1.5f);
        Hold("cutter_with_mask", Down);
        At("cutter_icon", -1.218f, 0.169f);
        Host.Run(3f);
        // The grinder is dropped on all sixteen segments. Then the bones go to the tray and the
        // vein-cutting scene opens.
        foreach (var segment in segments) Drop("grander_tool", segment);
        Host.Run(2.5f);
        Drop("open_body_bones", "tray");
        Host.Run(2.5f);
        Assert.True(O("vain_cutting_scene").activeSelf);
        Assert.Same(heart.cutter_sprites[4], O("cut_knife2").GetComponent<SpriteRenderer>().sprite);
        Drop("cut_marker", "line1");
        Host.Run(1.5f);
        Hold("marker_with_mask_leg", Down);
        At("cut_marker", 8.36f, -4.76f);
        Drop("cut_knife", "line1");
        Host.Run(1.5f);
        Hold("cutter_with_mask_leg", Down);
        At("cut_knife", 8.36f, -4.76f);
        Host.Run(1.5f);
        Drop("cut_knife2", "yellow_cut_vain");
        Host.Run(2.5f);
        Drop("yellow_cut_vain", "tray2");
        Host.Run(2.5f);
        Drop("sticher_icon", "line1");
        Host.Run(1.5f);
        Hold("sticher_drag", Down);
        At("sticher_icon", 8.11f, -5.32f);
        // Once the leg stitch stroke is done, the vein-cutting scene has closed again, and the
        // vein and pin are placed on the open heart.
        Assert.False(O("vain_cutting_scene").activeSelf);
        Drop("place_vain", "open_body_heart");
        Drop("pin_tool", "open_body_heart");
        Host.Run(1.5f);
        Assert.True(O("mesh_button").activeSelf);
        // The mesh button is pressed three times, then five seconds pass before the shock tool is
        // tried on the heartbeat zone.
        heart.mesh_button_func();
        heart.mesh_button_func();
        heart.mesh_button_func();
        Host.Run(5f);
        Drop("shock_tool", "heartbeat");
        Host.Run(3.5f);
        Drop("open_body_bones1", "chest_colider");
        Host.Run(4f);
        Drop("chest_stiches_icon", "line_colider");
        // The chest stitcher visits each of the six chest stitches before the stitch stroke is
        // held down.
        foreach (var stitch in chestStitches) Drop("chest_sticher_tool", stitch);
        Hold("chest_sticher_drag", Down);
        At("chest_stiches_icon", 5.38f, 1.09f);
        Host.Run(3.5f);
        Drop("cotton_tool", "line_colider");
        Hold("cottontool_with_mask", Down);
        At("cotton_tool", 0.099f, 1.21f);
        Host.Run(1.5f);
        // Finishing the cotton stroke is expected to reveal the bandage button. Its handler and
        // sprite 0 pick the bandage for the last stroke.
        Assert.True(O("bandage_button").activeSelf);
        heart.bandage_button_func();
        heart.bandage_button_sprite(0);
        Drop("bandage_icon", "line_colider");
        Host.Run(1.5f);
        Hold("bandage_with_mask", Down);
        At("bandage_icon", 2.51f, 0.242f);
        Host.Run(1.5f);

        // The shared helper gets the next handler and a way to reach back_func, so both exits can
        // be checked against the selection scene.
        NextAndBackLoadTheSelection<heart_surgery_script>(heart.next_button_function, script => script.back_func);
    }
}
