/*
 * Drives the stomach-surgery scene through its three stages in turn: the phone call and ambulance,
 * the checkup, then the operation, each test on a fresh host that SceneTest's constructor resets.
 * Each test makes the objects the scripts look up by name, marks the ones that start hidden as
 * inactive, then alternates script calls, tool drops and strokes with Host.Run so that timed steps
 * can finish. The later two tests switch the main script off and call its stage methods directly,
 * and each test ends by checking which stage objects are active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StomachTests : SceneTest
{
    /// <summary>
    /// End point shared by the Hold strokes in the operation test; each stroke runs from the
    /// pressed object's own position to this point.
    /// </summary>
    static readonly Vector3 Down = new Vector3(5f, -5f, 0f);

    [Fact]
    public void EmergencyCallBringsThePatientToTheCheckup()
    {
        // Script also makes one object per GameObject field of the script, which is why
        // ambulance_scene and nine_button can be read below without being passed to Make.
        var stomach = Script<stomac_surgery_script>();
        Make("left_arm", "noodels", "normal_lips", "open_for_eat_lips", "eating_s", "pain_lips", "call_s",
            "dialing_number_s", "ambulance_s", "tyres", "door_s", "strecture_s", "Canvas", "dr_lips", "voice_text",
            "stomac_scene", "doctor_text/words");
        // The doctor's words get a one-line message, so the check after the ambulance shows that
        // exactly this line reached the Text.
        var words = O("words").AddComponent<PlayingText>();
        words.message = new[] { "Call" };
        words.myText = O("words").GetComponent<Text>();
        // These start hidden, as in the scene, so the later assertions prove that the script
        // itself turned them on.
        Inactive("doctor_text", "black_layer", "nine_button", "one_button", "one_one_button", "dial_button",
            "checkup_scene", "checkup_canvas");
        // The fade layer starts fully transparent.
        O("black_layer").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);

        // Eleven seconds is enough for the timed opening to bring up the dial pad, which the next
        // assertion checks.
        Host.Run(11f);
        Assert.True(O("nine_button").activeSelf);
        // The digits go in as nine, one, one, and the dial button is expected only after the last
        // of them.
        stomach.press_nine();
        stomach.press_one();
        stomach.press_one_one();
        Assert.True(O("dial_button").activeSelf);
        stomach.press_dial_button();
        Host.Run(25f);
        Assert.True(O("ambulance_scene").activeSelf);
        Assert.Equal("Call", words.myText.text);

        // A further twenty seconds carries the ambulance stage over into the checkup, so
        // ambulance_scene must be off again.
        Host.Run(20f);
        Assert.True(O("checkup_scene").activeSelf);
        Assert.True(O("checkup_canvas").activeSelf);
        Assert.False(O("ambulance_scene").activeSelf);
    }

    [Fact]
    public void CheckupEndsInTheOperation()
    {
        var stomach = Script<stomac_surgery_script>();
        stomach.enabled = false;
        // A path such as "bp_icon/bp_tool" makes the tool a child of the icon: Drag1_stomac goes
        // on the icon, while Drop touches the child tool's collider.
        Make("click_1", "click_2", "bp_icon/bp_tool", "bp_indicator", "heart_beat_icon/heartbeat_tool", "heartbeat",
            "heart_s", "oxygen_mask_icon/oxygenmask_tool", "mask_particle", "oxygen_s", "temp_button", "temp_icon",
            "medicine_icon", "tablet", "open_for_eat_lips", "water_glass_icon/bottom_layer", "water_s", "mid_layer",
            "chest_xray_tool", "chest_xray_machine",
            "bp_colider", "heartbeat_colider", "oxygenmask_colider", "temp_colider", "medicen_colider");
        Add<Drag1_stomac>("bp_icon", "heart_beat_icon", "oxygen_mask_icon", "temp_icon", "tablet", "water_glass_icon");
        Add<checkup_parts_collision>("bp_colider", "heartbeat_colider", "oxygenmask_colider", "temp_colider", "medicen_colider");
        Inactive("operation_scene", "operation_canvas", "temp_button_panal");

        Drop("bp_tool", "bp_colider");
        Host.Run(1f);
        Drop("heartbeat_tool", "heartbeat_colider");
        // The waits between drops give each reading time to finish before the next tool is
        // dropped.
        Host.Run(3.5f);
        Drop("oxygenmask_tool", "oxygenmask_colider");
        Host.Run(3.5f);
        stomach.temp_button_func();
        stomach.temp_button_sprite(1);
        Drop("temp_icon", "temp_colider");
        Host.Run(10f);
        // temp_text exists as a script field, and its reading must parse as a whole number from 99
        // to 103, both ends included.
        int reading = int.Parse(O("temp_text").GetComponent<Text>().text);
        Assert.InRange(reading, 99, 103);
        Drop("tablet", "medicen_colider");
        Host.Run(2f);
        // After the tablet, the glass's bottom layer is dropped on the same medicine collider.
        Drop("bottom_layer", "medicen_colider");
        Host.Run(5f);

        Assert.True(O("operation_scene").activeSelf);
        Assert.True(O("operation_canvas").activeSelf);
        Assert.False(O("checkup_scene").activeSelf);
        Assert.False(O("checkup_canvas").activeSelf);
    }

    [Fact]
    public void OperationEndsWithTheNextButton()
    {
        var stomach = Script<stomac_surgery_script>();
        stomach.enabled = false;
        // Each zone gets stomac_operation_parts_collision, and each stroke object gets
        // Marker_Script_stomac further down.
        string[] zones = { "xray_point_indication", "injection_indication", "mouth_opner_indication", "drip_tool_indication",
            "connect_drip_tool_indication", "line_colider", "stomac_colider", "stomac_cut_colider",
            "stiches_layer_1", "stiches_layer_2", "stiches_layer_3", "stiches_layer_4",
            "stiches_layer_2_b", "stiches_layer_3_b", "stiches_layer_4_b", "stiches_layer_5_b" };
        string[] strokes = { "marker_with_mask", "cutter_with_mask", "cutter_with_stomac_mask", "bandage_with_stomac_mask" };
        Make(zones);
        Make(strokes);
        Make("click_1", "xray_s", "chest_bone", "chest_xray_machine", "chest_xray_tool", "injection_tool", "injection_mask",
            "Injection_s", "mouth_opner_tool", "mouth_opner_tool2", "drip_tool", "drip_tool2", "connect_drip_tool",
            "drip_tool2_cap", "marker_button", "marker_icon/marker_tool", "operation_indicator", "line_mask", "line",
            "cutter_button", "cutter_icon/cutter_tool", "cut_mask", "cut_layer", "operation_indicator2",
            "cutter_icon2/cutter_tool2", "stomac_mask", "stomac_cut_layer", "stomac_xray_icon/stomac_xray_tool",
            "ultrasound_scan_s", "stomac_xray_machine", "stomach_in_xray", "object", "tool_picker_icon/tool_picker_tool",
            "tool_picker_with_object", "stomac_stich_icon/stomac_stich_tool", "stitch_s", "stomac_upper_layer",
            "body_layers", "stiches_layer_1_b", "chest_stich_icon/chest_stich_tool", "bandage_button", "bandage_icon",
            "bandage_mask", "bandag_png", "opener_1", "opener_2", "opener_3", "opener_4", "marker_s", "knife_s",
            "rubbing_s", "next_button_func", "final_S", "endpar");
        Add<Drag1_stomac>("chest_xray_tool", "injection_tool", "mouth_opner_tool", "drip_tool", "connect_drip_tool",
            "marker_icon", "cutter_icon", "cutter_icon2", "stomac_xray_icon", "tool_picker_icon", "stomac_stich_icon",
            "chest_stich_icon", "bandage_icon");
        Add<stomac_operation_parts_collision>(zones);
        Add<Marker_Script_stomac>(strokes);
        var closing = O("body_layers").AddComponent<after_closing_working>();

        stomach.operation_scene_active();
        Host.Run(2f);
        Drop("chest_xray_tool", "xray_point_indication");
        Host.Run(5.5f);
        Drop("injection_tool", "injection_indication");
        Host.Run(6f);
        Drop("mouth_opner_tool", "mouth_opner_indication");
        Host.Run(4f);
        Drop("drip_tool", "drip_tool_indication");
        Host.Run(6f);
        Drop("connect_drip_tool", "connect_drip_tool_indication");
        Host.Run(3f);
        stomach.marker_button_func();
        stomach.marker_button_sprite(2);
        Drop("marker_tool", "line_colider");
        Host.Run(1.5f);
        Hold("marker_with_mask", Down);
        // The marker icon must be back at this local point; if the step ran a second time, the
        // icon would have moved away from it.
        At("marker_icon", -2.737f, 0.866f);
        stomach.cutter_button_func();
        stomach.cutter_button_sprite(2);
        Drop("cutter_tool", "line_colider");
        Host.Run(1.5f);
        Hold("cutter_with_mask", Down);
        At("cutter_icon", -1.218f, 0.793f);
        Host.Run(3f);
        Drop("cutter_tool2", "stomac_colider");
        Hold("cutter_with_stomac_mask", Down);
        At("cutter_icon2", -1.218f, 0.793f);
        Host.Run(0.5f);
        Drop("stomac_xray_tool", "stomac_cut_colider");
        Host.Run(4.5f);
        Drop("tool_picker_tool", "stomac_cut_colider");
        Host.Run(6f);
        // All four inner stitch layers are dropped on in order; after that, the body layers must
        // be playing their closing animation.
        foreach (var layer in new[] { "stiches_layer_1", "stiches_layer_2", "stiches_layer_3", "stiches_layer_4" })
            Drop("stomac_stich_tool", layer);
        Assert.Equal("body_layers_close", O("body_layers").GetComponent<Animator>().playing);
        // The test calls stop_animation itself before the chest stitches start.
        closing.stop_animation();
        Host.Run(1.5f);
        foreach (var layer in new[] { "stiches_layer_2_b", "stiches_layer_3_b", "stiches_layer_4_b", "stiches_layer_5_b" })
            Drop("chest_stich_tool", layer);
        Host.Run(1.5f);
        stomach.bandage_button_func();
        stomach.bandage_button_sprite(2);
        Drop("bandage_icon", "line_colider");
        Hold("bandage_with_stomac_mask", Down);
        At("bandage_icon", 2.578f, 0.688f);
        Host.Run(1.5f);

        // The final sound plays once the bandage stroke is done, and only then are the next and
        // back buttons checked.
        Assert.True(O("final_S").GetComponent<AudioSource>().isPlaying);
        NextAndBackLoadTheSelection<stomac_surgery_script>(stomach.next_button_function, script => script.back_func);
    }
}
